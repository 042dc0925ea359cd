/*
 * Edits which of the unit's vehicles an account is linked to in tuserscars. The constructor lists
 * accounts whose unitCode, and non-deleted vehicles whose treecode, starts with publicVar.qydm.
 * Picking an account checks the vehicles it already has, and saving rewrites that account's rows
 * for every listed vehicle.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 车辆分配：本单位的一个账号能看到哪些车辆（tuserscars）
    /// </summary>
    public class FormCaruser : Form
    {
        private Label label1;
        internal ComboBox comboBox1;
        internal CheckedListBox checkedListBox1;
        private Button button1;

        public FormCaruser()
        {
            InitializeComponent();
            // One prefix parameter serves both LIKE queries; e.g. qydm 01 becomes 01% and matches
            // 01 and 0102.
            SqlParameter q = new SqlParameter("@q", publicVar.qydm + "%");
            foreach (DataRow r in publicVar.mySql.GetDataTable("select USERID from tusers where unitCode like @q order by USERID", "a", q).Rows)
                comboBox1.Items.Add(r[0].ToString());
            foreach (DataRow r in publicVar.mySql.GetDataTable("select carcode from tcars where (isdel<>'是' or isdel is null) and treecode like @q order by carcode", "a", q).Rows)
                checkedListBox1.Items.Add(r[0].ToString());
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = publicVar.mySql.GetDataTable("select carcode from tuserscars where userid=@u", "a", new SqlParameter("@u", comboBox1.Text));
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, dt.Select("carcode='" + checkedListBox1.Items[i].ToString().Replace("'", "''") + "'").Length > 0);
        }

        internal void button1_Click(object sender, EventArgs e)
        {
            // Nothing is saved until an account is picked.
            if (comboBox1.Text.Length < 1) return;
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                // Each listed vehicle's row is deleted and re-inserted only when checked, so
                // unchecked vehicles lose the link and each listed pair ends with at most one row;
                // vehicles outside the list are untouched.
                publicVar.mySql.runSQl1("delete from tuserscars where userid=@u and carcode=@c", new SqlParameter("@u", comboBox1.Text), new SqlParameter("@c", checkedListBox1.Items[i]));
                if (checkedListBox1.GetItemChecked(i))
                    publicVar.mySql.runSQl1("insert into tuserscars(userid,carcode) values(@u,@c)", new SqlParameter("@u", comboBox1.Text), new SqlParameter("@c", checkedListBox1.Items[i]));
            }
            MessageBox.Show("车辆分配完成！", "提示");
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "用户：";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(60, 12);
            this.comboBox1.Size = new System.Drawing.Size(160, 20);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 44);
            this.checkedListBox1.Size = new System.Drawing.Size(300, 340);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button1.Location = new System.Drawing.Point(12, 392);
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormCaruser
            // 
            this.ClientSize = new System.Drawing.Size(324, 426);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Name = "FormCaruser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车辆分配";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
