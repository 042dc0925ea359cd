/*
 * A login dialog: OK has config.isLogin check the trimmed name and the password, and on success
 * gives both to the shared userSock, calls its login and closes with DialogResult.OK. Cancel, or
 * closing the window any other way, exits the process.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 登录
    /// </summary>
    public class Form1 : Form
    {
        private Label label1;
        private Label label2;
        public TextBox txtUser;
        public TextBox txtPassword;
        public Button btnOK;
        private Button btnCancel;

        public Form1()
        {
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            // isLogin sets loginname once it finds the account, and itself says why it refuses one whose term has passed.
            publicVar.loginname = "";
            if (config.getConfig().isLogin(txtUser.Text.Trim(), txtPassword.Text))
            {
                userSock.getUserSock().setUserName(txtUser.Text.Trim());
                userSock.getUserSock().setPassword(txtPassword.Text);
                userSock.getUserSock().login();
                // DialogResult must be OK before Close, or Form1_FormClosing would treat the close
                // as a cancel and exit.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (publicVar.loginname == "")
            {
                MessageBox.Show("用户名或密码错误！", "登录", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process, not only this dialog.
            Environment.Exit(0);
        }

        /// <summary>
        /// Closing the window without a login ends the program, as 取消 does.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK) btnCancel_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 63);
            this.label2.Text = "密  码：";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(100, 25);
            this.txtUser.Size = new System.Drawing.Size(160, 21);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 60);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 100);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "登录";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(185, 100);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
