/*
 * Sends a BM38 stored-media search to each SIM of a vehicle, or a BM39 upload when the title
 * contains 上传, and then closes. The fields are media type, channel, event and a time range.
 */
using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 存储多媒体数据检索（BM38）/ 上传（BM39，标题含“上传”时）：媒体类型、通道、事件、时间段，向每个 SIM 发送
    /// </summary>
    public class FormMedia : Form
    {
        private string carcode, sim;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        public ComboBox cmbType;
        public NumericUpDown numChannel;
        public ComboBox cmbEvent;
        public DateTimePicker dtStart;
        public DateTimePicker dtEnd;
        public Button btnOK;
        private Button btnCancel;

        public FormMedia(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
            // The defaults are the first media type and event, and a range from today's midnight
            // to now.
            cmbType.SelectedIndex = 0;
            cmbEvent.SelectedIndex = 0;
            dtStart.Value = DateTime.Today;
            dtEnd.Value = DateTime.Now;
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            bool up = this.Text.Contains("上传");
            // Type and event are sent as list indices, so 图像 is 0 and 平台下发指令 is 0. The channel is
            // 0–8, and both times use yyyy-MM-dd HH:mm:ss.
            TermCmd.Send(sim, up ? "BM39" : "BM38", cmbType.SelectedIndex + "," + numChannel.Value + "," + cmbEvent.SelectedIndex + "," + dtStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "," + dtEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                up ? "存储多媒体数据上传" : "存储多媒体数据检索", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.numChannel = new System.Windows.Forms.NumericUpDown();
            this.cmbEvent = new System.Windows.Forms.ComboBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "媒体类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "通道（0为所有）：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Text = "事件：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Text = "开始时间：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 144);
            this.label5.Text = "结束时间：";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "图像", "音频", "视频" });
            this.cmbType.Location = new System.Drawing.Point(130, 20);
            this.cmbType.Size = new System.Drawing.Size(160, 20);
            // 
            // numChannel
            // 
            this.numChannel.Location = new System.Drawing.Point(130, 50);
            this.numChannel.Maximum = new decimal(8);
            this.numChannel.Size = new System.Drawing.Size(160, 21);
            // 
            // cmbEvent
            // 
            this.cmbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEvent.Items.AddRange(new object[] { "平台下发指令", "定时动作", "抢劫报警触发", "碰撞侧翻报警触发" });
            this.cmbEvent.Location = new System.Drawing.Point(130, 80);
            this.cmbEvent.Size = new System.Drawing.Size(160, 20);
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(130, 110);
            this.dtStart.Size = new System.Drawing.Size(160, 21);
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(130, 140);
            this.dtEnd.Size = new System.Drawing.Size(160, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(70, 180);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 180);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormMedia
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(310, 220);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.numChannel);
            this.Controls.Add(this.cmbEvent);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "存储多媒体数据检索";
            ((System.ComponentModel.ISupportInitialize)(this.numChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
