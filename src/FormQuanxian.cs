/*
 * Edits this unit's user accounts in a grid, with each account's permissions edited through a
 * checklist instead of the hidden quanxian column. Moving between rows ticks the captions found in
 * that row's text. Ticking or unticking writes the ticked captions back. The filling flag keeps
 * these two directions from feeding each other.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 用户管理：本单位的账号（tusers），权限为 MenuMsg 中的菜单项文字，以逗号隔开
    /// </summary>
    public class FormQuanxian : GridForm
    {
        internal CheckedListBox checkedListBox1;
        private Button button5;
        /// <summary>
        /// True while the checklist is being set from a row, so ItemCheck does not write that
        /// partial state back.
        /// </summary>
        private bool filling;

        public FormQuanxian()
        {
            // The prefix LIKE limits the grid to accounts whose unitCode starts with this unit's
            // code.
            init("用户管理", "tusers", "USERID:用户名,PSSWORD:密码,userlevel:级别,unitCode:单位代码,unitname:单位名称,endtime:使用期限,quanxian:权限",
                "where unitCode like @q order by USERID", new SqlParameter("@q", publicVar.qydm + "%"));
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.button5 = new System.Windows.Forms.Button();
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkedListBox1.Size = new System.Drawing.Size(200, 400);
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            this.button5.Location = new System.Drawing.Point(332, 6);
            this.button5.Size = new System.Drawing.Size(75, 25);
            this.button5.Text = "选择单位";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.panel1.Controls.Add(this.button5);
            this.Controls.Add(this.checkedListBox1);
            this.checkedListBox1.BringToFront();
            this.dataGridView1.BringToFront();
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // Each menuLie value is split on commas, trimmed and added once; for example "a, b"
            // and "b,c" give a, b, c.
            foreach (DataRow r in publicVar.mySql.GetDataTable("select menuLie from MenuMsg", "a").Rows)
                foreach (string s in r[0].ToString().Split(','))
                    if (s.Trim().Length > 0 && !checkedListBox1.Items.Contains(s.Trim())) checkedListBox1.Items.Add(s.Trim());
        }

        internal override void load()
        {
            base.load();
            dataGridView1.Columns["quanxian"].Visible = false;
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            DataRow r = current();
            string q = r == null || r.RowState == DataRowState.Deleted ? "" : r["quanxian"].ToString();
            filling = true;
            // Wrapping in commas matches whole captions only. For q = "a,b," the search text
            // ",a,b," contains ",b," but not ",ab,". A caption counts only when a comma follows it
            // in the stored text.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, ("," + q).IndexOf("," + checkedListBox1.Items[i] + ",") > -1);
            filling = false;
        }

        /// <summary>
        /// 勾选的菜单项写入当前账号的权限
        /// </summary>
        internal void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            DataRow r = current();
            if (filling || r == null) return;
            string q = "";
            // ItemCheck fires before the state changes, so the clicked item uses e.NewValue. The
            // result lists captions in list order, each followed by a comma, for example "a,b,".
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                if (i == e.Index ? e.NewValue == CheckState.Checked : checkedListBox1.GetItemChecked(i)) q += checkedListBox1.Items[i] + ",";
            r["quanxian"] = q;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            DataRow r = current();
            if (r == null) return;
            new frmShowD_TreeV(4).ShowDialog();
            // An empty code after the dialog leaves the row unchanged.
            if (publicVar._xqCode.Length < 1) return;
            r["unitCode"] = publicVar._xqCode;
            r["unitname"] = publicVar._xqName;
        }
    }
}
