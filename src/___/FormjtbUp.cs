using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 与政府平台的连接（BM43）：向政府平台申请车辆定位信息交换的开始、结束，或补发一段时间的定位信息
    /// *HQ,sim,BM43,请求类型,开始时间,结束时间,#
    /// </summary>
    public class FormjtbUp : Form
    {
        private Label label1;
        private Label label2;
        public ComboBox cmbType;
        public DateTimePicker dtBegin;
        public DateTimePicker dtEnd;
        public Button btnSend;
        private string carcode, sim;

        public FormjtbUp(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
            cmbType.Items.AddRange(new string[] { "1 启动车辆定位信息交换请求", "2 结束车辆定位信息交换请求", "3 补发车辆定位信息请求" });
        }

        public void btnSend_Click(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex < 0)
            {
                MessageBox.Show("请选择请求类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TermCmd.Send(sim, "BM43", cmbType.Text.Split(' ')[0] + "," + dtBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + "," + dtEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"), cmbType.Text.Split(' ')[1], carcode);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.dtBegin = new System.Windows.Forms.DateTimePicker();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "请求类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "补发时段：";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(85, 12);
            this.cmbType.Size = new System.Drawing.Size(300, 20);
            // 
            // dtBegin
            // 
            this.dtBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBegin.Location = new System.Drawing.Point(85, 42);
            this.dtBegin.Size = new System.Drawing.Size(145, 21);
            this.dtBegin.Value = System.DateTime.Now.AddHours(-1);
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(240, 42);
            this.dtEnd.Size = new System.Drawing.Size(145, 21);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(310, 75);
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // FormjtbUp
            // 
            this.ClientSize = new System.Drawing.Size(400, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.dtBegin);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "与政府平台的连接 [" + carcode + "]";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
