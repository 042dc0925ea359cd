/*
 * Loads the first active T_show_Text row under the user's area code into a text box. On save it
 * writes the edited text back to that row, or inserts one, then updates the main window's link
 * label and writes a log entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.Forms
{
    /// <summary>
    /// 设置显示内容：编辑主窗口标题栏滚动显示的文字（T_show_Text 中用户区域代码的行）
    /// </summary>
    public class FormShowText : Form
    {
        public TextBox txtShow;
        public Button btnSave;
        /// <summary>
        /// Stays the user's area code itself when the constructor finds no row, so saving then
        /// creates a row under that code.
        /// </summary>
        private string treeCode = publicVar.qydm;

        public FormShowText()
        {
            InitializeComponent();
            // 与 FormMain_Load 取同一行：TreeCode 以用户区域代码开头的第一行
            DataTable dt = publicVar.mySql.GetDataTable("select TreeCode,showtext from T_show_Text where showFlag=1 and TreeCode like @q", "a", new SqlParameter("@q", publicVar.qydm + "%"));
            if (dt != null && dt.Rows.Count > 0)
            {
                treeCode = dt.Rows[0]["TreeCode"].ToString();
                txtShow.Text = dt.Rows[0]["showtext"].ToString().Trim();
            }
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            string text = txtShow.Text.Trim();
            if (text.Length < 1)
            {
                MessageBox.Show("请输入显示内容", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An insert is tried only when the update reports failure; the label and log are
            // updated whatever the insert returns.
            if (!publicVar.mySql.runSQl1("update T_show_Text set showtext=@t,showFlag=1 where TreeCode=@q", new SqlParameter("@t", text), new SqlParameter("@q", treeCode)))
                publicVar.mySql.runSQl1("insert into T_show_Text(TreeCode,showFlag,showtext) values(@q,1,@t)", new SqlParameter("@t", text), new SqlParameter("@q", treeCode));
            FormMain.getForm().linkLabel2.Text = text;
            UserFun.insertlog("设置显示内容：" + text);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtShow = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtShow
            // 
            this.txtShow.Location = new System.Drawing.Point(12, 12);
            this.txtShow.MaxLength = 500;
            this.txtShow.Multiline = true;
            this.txtShow.Size = new System.Drawing.Size(360, 80);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(297, 100);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormShowText
            // 
            this.ClientSize = new System.Drawing.Size(384, 137);
            this.Controls.Add(this.txtShow);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置显示内容";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
