/*
 * Base form for editing one table. A subclass calls init with the table, a column list, a where
 * clause and its parameters before the form loads, and may call picker to make it read-only. load
 * builds the select from the column list and binds the result. save sends one insert, update or
 * delete per changed row and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 表格维护窗口：一张表的行列在表格中，添加、修改、删除后保存；选择窗口只取当前行
    /// </summary>
    public class GridForm : Form
    {
        protected Panel panel1;
        internal DataGridView dataGridView1;
        internal Button button1;
        internal Button button2;
        internal Button button3;
        internal Button button4;
        internal DataTable dt;
        /// <summary>
        /// where is appended after the table name as written, so it must carry its own keyword.
        /// </summary>
        protected string table, cols, where;
        protected SqlParameter[] parms;

        public GridForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// cols 为“列名:标题,…”，第一列为主键；id 列由数据库编号
        /// </summary>
        protected void init(string text, string table, string cols, string where, params SqlParameter[] parms)
        {
            this.Text = text;
            this.table = table;
            this.cols = cols;
            this.where = where;
            this.parms = parms;
        }

        /// <summary>
        /// 选择窗口：只读表格，只留“确定”
        /// </summary>
        protected void picker()
        {
            dataGridView1.ReadOnly = true;
            button1.Visible = button2.Visible = button3.Visible = false;
            // button4 is still wired to save, so in picker mode its click runs save unless a
            // subclass overrides it.
            button4.Text = "确定";
        }

        internal DataRow current()
        {
            DataRowView v = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as DataRowView;
            return v == null ? null : v.Row;
        }

        internal virtual void load()
        {
            string sel = "";
            foreach (string c in cols.Split(','))
                sel += "," + c.Split(':')[0];
            // For cols "id:编号,name:名称" the query is "select id,name from " plus the table, a space
            // and where.
            dt = publicVar.mySql.GetDataTable("select " + sel.Substring(1) + " from " + table + " " + where, table, parms);
            dataGridView1.DataSource = dt;
            foreach (string c in cols.Split(','))
                dataGridView1.Columns[c.Split(':')[0]].HeaderText = c.Split(':')[1];
            // A first column named id is hidden because the database numbers it.
            dataGridView1.Columns[0].Visible = dt.Columns[0].ColumnName != "id";
        }

        internal virtual void add()
        {
            // Clearing the sort keeps the new row last in the grid, so the last grid row is the
            // one just added; focus goes to the first column after id.
            dt.DefaultView.Sort = "";
            dt.Rows.Add(dt.NewRow());
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dt.Columns[0].ColumnName == "id" ? 1 : 0];
        }

        internal virtual void edit()
        {
            dataGridView1.BeginEdit(true);
        }

        internal virtual void delete()
        {
            DataRow r = current();
            if (r != null) r.Delete();
        }

        /// <summary>
        /// 把表格中添加、修改、删除的行写回数据库
        /// </summary>
        internal virtual void save()
        {
            dataGridView1.EndEdit();
            string key = dt.Columns[0].ColumnName;
            bool ok = true;
            foreach (DataRow r in dt.Rows)
            {
                if (r.RowState == DataRowState.Unchanged) continue;
                List<SqlParameter> ps = new List<SqlParameter>();
                string sql = "delete from " + table, names = "", values = "", sets = "";
                if (r.RowState != DataRowState.Deleted)
                {
                    // The id column is left out of inserts and updates so that the database keeps
                    // its numbering; parameters are named by column index, starting at @p1 when id
                    // is skipped.
                    for (int i = key == "id" ? 1 : 0; i < dt.Columns.Count; i++)
                    {
                        names += "," + dt.Columns[i].ColumnName;
                        values += ",@p" + i;
                        sets += "," + dt.Columns[i].ColumnName + "=@p" + i;
                        ps.Add(new SqlParameter("@p" + i, r[i]));
                    }
                    sql = r.RowState == DataRowState.Added ? "insert into " + table + "(" + names.Substring(1) + ") values(" + values.Substring(1) + ")"
                        : "update " + table + " set " + sets.Substring(1);
                }
                if (r.RowState != DataRowState.Added)
                {
                    // Updates and deletes find the row by the key's original value, so a changed
                    // key still targets the stored row.
                    sql += " where " + key + "=@k";
                    ps.Add(new SqlParameter("@k", r[0, DataRowVersion.Original]));
                }
                // Every changed row is tried even after a failure, and ok is true only if all of
                // them succeed.
                ok = publicVar.mySql.runSQl1(sql, ps.ToArray()) && ok;
            }
            // Reloading replaces dt, so row states start fresh and deleted rows disappear from the
            // grid.
            load();
            MessageBox.Show(ok ? "保存成功！" : "保存失败！", "提示");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            add();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            edit();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            delete();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            save();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1) edit();
        }

        private void GridForm_Load(object sender, EventArgs e)
        {
            load();
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 36);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "添加";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(89, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "修改";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(170, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.Text = "删除";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(251, 6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 25);
            this.button4.Text = "保存";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // GridForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 460);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "GridForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.GridForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
