/*
 * Dialog that sends a dispatch text to one terminal: the OK handler checks both fields with
 * TermCmd.Empty, then calls TermCmd.Send with command BM32.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 发送调度信息（短信）：向每个 SIM 发送 BM32；从地图工具栏打开时由用户填写 SIM 卡号
    /// </summary>
    public class FormSendSms : Form
    {
        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        private string carcode;
        private Label label1;
        private Label label2;
        public TextBox txtSim;
        public TextBox txtMsg;
        public Button btnOK;
        private Button btnCancel;

        public FormSendSms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened for a known car, the SIM is filled in and locked against editing.
        /// </summary>
        public FormSendSms(string carcode, string sim)
        {
            InitializeComponent();
            this.carcode = carcode;
            txtSim.Text = sim;
            txtSim.ReadOnly = true;
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            if (TermCmd.Empty(txtSim.Text, "SIM卡号") || TermCmd.Empty(txtMsg.Text, "信息内容")) return;
            // The message is wrapped in parentheses, e.g. "go" becomes "(go)"; with no car code
            // the trimmed SIM is passed as the last argument instead.
            TermCmd.Send(txtSim.Text.Trim(), "BM32", "(" + txtMsg.Text.Trim() + ")", "发送调度信息", carcode ?? txtSim.Text.Trim());
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSim = new System.Windows.Forms.TextBox();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "SIM卡号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "信息内容：";
            // 
            // txtSim
            // 
            this.txtSim.Location = new System.Drawing.Point(100, 20);
            this.txtSim.Size = new System.Drawing.Size(240, 21);
            // 
            // txtMsg
            // 
            this.txtMsg.Location = new System.Drawing.Point(100, 50);
            this.txtMsg.MaxLength = 200;
            this.txtMsg.Multiline = true;
            this.txtMsg.Size = new System.Drawing.Size(240, 90);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 155);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(185, 155);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormSendSms
            // 
            this.ClientSize = new System.Drawing.Size(370, 195);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSim);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送调度信息 ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
