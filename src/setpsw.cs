/*
 * Dialog that changes the logged-in user's password. The two new entries must match, and the old
 * password must match the tusers row for publicVar.loginname. Only then is the row updated with
 * parameterised SQL. On success insertlog records the change and the dialog closes; after any
 * failed check it stays open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 密码更改：核对原密码，新密码输入两次，写入 tusers
    /// </summary>
    public class setpsw : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        internal TextBox textBox1;
        internal TextBox textBox2;
        internal TextBox textBox3;
        private Button button1;
        private Button button2;

        public setpsw()
        {
            InitializeComponent();
        }

        internal void button1_Click(object sender, EventArgs e)
        {
            // The match check runs first, so no query is sent when the confirmation differs. An
            // empty new password is accepted.
            if (textBox2.Text != textBox3.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "提示");
                return;
            }
            if (publicVar.mySql.GetDataTable("select USERID from tusers where USERID=@u and PSSWORD=@p", "a",
                new SqlParameter("@u", publicVar.loginname), new SqlParameter("@p", textBox1.Text)).Rows.Count < 1)
            {
                MessageBox.Show("原密码错误！", "提示");
                return;
            }
            // If runSQl1 returns false, no message is shown and the dialog stays open.
            if (publicVar.mySql.runSQl1("update tusers set PSSWORD=@p where USERID=@u", new SqlParameter("@p", textBox2.Text), new SqlParameter("@u", publicVar.loginname)))
            {
                UserFun.insertlog("密码更改");
                MessageBox.Show("密码修改成功！", "提示");
                this.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// AcceptButton makes Enter run button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Text = "原 密 码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 56);
            this.label2.Text = "新 密 码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 88);
            this.label3.Text = "确认密码：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 21);
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(160, 21);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(100, 53);
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(160, 21);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(100, 85);
            this.textBox3.PasswordChar = '*';
            this.textBox3.Size = new System.Drawing.Size(160, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(100, 124);
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(185, 124);
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // setpsw
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(290, 168);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "setpsw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "密码更改";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
