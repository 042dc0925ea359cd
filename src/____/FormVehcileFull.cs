/*
 * Lists the vehicles assigned to the logged-in user, filtered by a plate substring typed into the
 * added search box. load rebuilds the where clause and its parameters on every call and then calls
 * base.load, so add, edit, delete and the search button all refresh by calling load. The window
 * title decides the mode: a title containing 注销 lists cancelled vehicles and turns the delete
 * button into restore.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.信息管理
{
    /// <summary>
    /// 车辆信息维护：当前用户分到的车辆，标题含“注销”时列出已注销的车辆；添加、修改用 FormVeh，删除即注销
    /// </summary>
    public class FormVehcileFull : GridForm
    {
        internal TextBox textBox1;
        private Button button5;

        public FormVehcileFull()
        {
            init("车辆信息维护", "tcars", "id:编号,carcode:车牌号,SIM:终端SIM卡号,GPSCODE:GPS编号,treemenu:所属单位,CARTYPE:使用类型,vehColor:车牌颜色,Owers_Name:业户名称", "");
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox1.Location = new System.Drawing.Point(340, 8);
            this.textBox1.Size = new System.Drawing.Size(120, 21);
            this.button5.Location = new System.Drawing.Point(466, 6);
            this.button5.Size = new System.Drawing.Size(75, 25);
            this.button5.Text = "查找";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.button5);
            this.button4.Visible = false;
            // The grid is read-only because add and edit go through the FormVeh dialog instead of
            // in-cell editing.
            this.dataGridView1.ReadOnly = true;
        }

        internal override void load()
        {
            // The mode is derived from Text on every load, so setting the title before the form is
            // shown switches the list between active and cancelled vehicles.
            bool del = Text.IndexOf("注销") > -1;
            button3.Text = del ? "恢复" : "注销";
            button1.Visible = !del;
            where = "where " + (del ? "isdel='是'" : "(isdel<>'是' or isdel is null)") + " and carcode like @k and carcode in (select carcode from tuserscars where userid=@u) order by carcode";
            parms = new SqlParameter[] { new SqlParameter("@k", "%" + textBox1.Text.Trim() + "%"), new SqlParameter("@u", publicVar.loginname) };
            base.load();
        }

        internal override void add()
        {
            new FormVeh().ShowDialog();
            // The list reloads after the dialog closes, whether or not anything was saved.
            load();
        }

        internal override void edit()
        {
            DataRow r = current();
            if (r == null) return;
            FormVeh f = new FormVeh(r["id"].ToString());
            f.Text = "修改车辆信息";
            f.ShowDialog();
            load();
        }

        internal override void delete()
        {
            DataRow r = current();
            if (r == null) return;
            // In normal mode isdel becomes 是. In cancelled mode it becomes an empty string, which
            // the active filter's isdel<>'是' then matches again, so the vehicle reappears among
            // the active ones.
            publicVar.mySql.runSQl1("update tcars set isdel=@d where id=@id", new SqlParameter("@d", Text.IndexOf("注销") > -1 ? "" : "是"), new SqlParameter("@id", r["id"]));
            load();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            load();
        }
    }
}
