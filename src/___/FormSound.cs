using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 录音：开始/停止、录音时长、保存标志，向每个 SIM 发送 BM31
    /// </summary>
    public class FormSound : Form
    {
        private string carcode, sim;
        public RadioButton rbStart;
        public RadioButton rbStop;
        private Label label1;
        public NumericUpDown numSeconds;
        public CheckBox chkSave;
        public Button btnOK;
        private Button btnCancel;

        public FormSound(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            TermCmd.Send(sim, "BM31", (rbStart.Checked ? "1" : "0") + "," + numSeconds.Value + "," + (chkSave.Checked ? "1" : "0"), rbStart.Checked ? "开始录音" : "停止录音", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.rbStart = new System.Windows.Forms.RadioButton();
            this.rbStop = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numSeconds = new System.Windows.Forms.NumericUpDown();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // rbStart
            // 
            this.rbStart.AutoSize = true;
            this.rbStart.Checked = true;
            this.rbStart.Location = new System.Drawing.Point(20, 20);
            this.rbStart.Text = "开始录音";
            // 
            // rbStop
            // 
            this.rbStop.AutoSize = true;
            this.rbStop.Location = new System.Drawing.Point(130, 20);
            this.rbStop.Text = "停止录音";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 58);
            this.label1.Text = "录音时长（秒，0为一直录音）：";
            // 
            // numSeconds
            // 
            this.numSeconds.Location = new System.Drawing.Point(200, 54);
            this.numSeconds.Maximum = new decimal(65535);
            this.numSeconds.Size = new System.Drawing.Size(70, 21);
            this.numSeconds.Value = new decimal(30);
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Location = new System.Drawing.Point(20, 90);
            this.chkSave.Text = "终端保存录音";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(65, 125);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(150, 125);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormSound
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(290, 165);
            this.Controls.Add(this.rbStart);
            this.Controls.Add(this.rbStop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numSeconds);
            this.Controls.Add(this.chkSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录音";
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
