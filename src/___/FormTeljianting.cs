using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 电话回拨 / 监听：终端拨打所填号码，向每个 SIM 发送 BM33
    /// </summary>
    public class FormTeljianting : Form
    {
        private string carcode, sim;
        private Label label1;
        public TextBox txtPhone;
        public RadioButton rbCall;
        public RadioButton rbListen;
        public Button btnOK;
        private Button btnCancel;

        public FormTeljianting(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            if (TermCmd.Empty(txtPhone.Text, "电话号码")) return;
            TermCmd.Send(sim, "BM33", (rbListen.Checked ? "1" : "0") + "," + txtPhone.Text.Trim(), rbListen.Checked ? "电话监听" : "电话回拨", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.rbCall = new System.Windows.Forms.RadioButton();
            this.rbListen = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "电话号码：";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(100, 20);
            this.txtPhone.MaxLength = 20;
            this.txtPhone.Size = new System.Drawing.Size(150, 21);
            // 
            // rbCall
            // 
            this.rbCall.AutoSize = true;
            this.rbCall.Checked = true;
            this.rbCall.Location = new System.Drawing.Point(100, 52);
            this.rbCall.Text = "普通通话";
            // 
            // rbListen
            // 
            this.rbListen.AutoSize = true;
            this.rbListen.Location = new System.Drawing.Point(180, 52);
            this.rbListen.Text = "监听";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(55, 90);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(140, 90);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormTeljianting
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(280, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.rbCall);
            this.Controls.Add(this.rbListen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电话回拨 ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
