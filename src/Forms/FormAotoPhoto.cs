/*
 * Manages timed auto-photo plans. Saving writes one tautophoto row per checked car and sends that
 * terminal a BM44 command; deleting removes the selected rows and sends BM44 with interval 0. The
 * plan list shows only cars linked to the logged-in user through tuserscars and is reloaded after
 * each save or delete that runs. Car choices come from FormSysArea_Send.fillCars and are read back
 * with FormSysArea_Send.chosen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvaBex.交通部;

namespace velvaBex.Forms
{
    /// <summary>
    /// 车辆自动拍照：所选车辆每天在时段内按间隔拍照，存入 tautophoto 并下发 BM44；删除时下发间隔 0 停止
    /// *HQ,sim,BM44,通道,间隔分钟,开始时间,结束时间,#
    /// </summary>
    public class FormAotoPhoto : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        public CheckedListBox lstCar;
        public DateTimePicker dtBegin;
        public DateTimePicker dtEnd;
        public NumericUpDown numSpace;
        public NumericUpDown numChannel;
        public Button btnSave;
        public Button btnDel;
        /// <summary>
        /// Columns hold car, begin, end, interval, channel, SIM; btnDel_Click reads SubItems by
        /// these positions.
        /// </summary>
        public ListView lvPlan;

        public FormAotoPhoto()
        {
            InitializeComponent();
            FormSysArea_Send.fillCars(lstCar, "");
            loadPlan();
        }

        /// <summary>
        /// Rows come from a join with tuserscars, so plans for cars not assigned to this user stay
        /// hidden.
        /// </summary>
        private void loadPlan()
        {
            lvPlan.Items.Clear();
            DataTable dt = publicVar.mySql.GetDataTable("select a.* from tautophoto a,tuserscars b where a.carcode=b.carcode and b.userid=@u order by a.carcode", "a", new SqlParameter("@u", publicVar.loginname));
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    lvPlan.Items.Add(new ListViewItem(new string[] { dr["carcode"].ToString(), dr["begintime"].ToString(), dr["endtime"].ToString(), dr["spacetime"].ToString(), dr["channel"].ToString(), dr["simm"].ToString() }));
        }

        /// <summary>
        /// Channel 1, interval 30 and 08:00 to 18:00 yield
        /// "*HQ,&lt;sim&gt;,BM44,1,30,08:00,18:00,#" on the user socket.
        /// </summary>
        private static void send(string sim, string channel, string space, string begin, string end)
        {
            userSock.getUserSock().mysendb("*HQ," + sim + ",BM44," + channel + "," + space + "," + begin + "," + end + ",#");
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            DataRow[] cars = FormSysArea_Send.chosen(lstCar);
            if (cars.Length < 1)
            {
                MessageBox.Show("请选择车辆", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only hour and minute are kept, e.g. "08:00"; the same strings go to the table and to
            // the command.
            string begin = dtBegin.Value.ToString("HH:mm"), end = dtEnd.Value.ToString("HH:mm"), carcodes = "";
            foreach (DataRow dr in cars)
            {
                string sim = dr["sim"].ToString().Trim(), car = dr["carcode"].ToString().Trim();
                // Deleting by SIM before inserting means a new save replaces that SIM's earlier
                // plan.
                publicVar.mySql.runSQl1("delete from tautophoto where simm=@sim", new SqlParameter("@sim", sim));
                publicVar.mySql.runSQl1("insert into tautophoto(simm,carcode,begintime,endtime,spacetime,channel) values(@sim,@car,@b,@e,@s,@c)",
                    new SqlParameter("@sim", sim), new SqlParameter("@car", car), new SqlParameter("@b", begin), new SqlParameter("@e", end),
                    new SqlParameter("@s", (int)numSpace.Value), new SqlParameter("@c", (int)numChannel.Value));
                send(sim, numChannel.Value.ToString(), numSpace.Value.ToString(), begin, end);
                // Collects car codes for the single log entry written after the loop.
                carcodes += car + ",";
            }
            UserFun.insertlog("车辆自动拍照|操作车辆：" + carcodes.TrimEnd(','));
            loadPlan();
            MessageBox.Show("自动拍照已保存并下发", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void btnDel_Click(object sender, EventArgs e)
        {
            if (lvPlan.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择要删除的自动拍照", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string carcodes = "";
            foreach (ListViewItem item in lvPlan.SelectedItems)
            {
                publicVar.mySql.runSQl1("delete from tautophoto where simm=@sim", new SqlParameter("@sim", item.SubItems[5].Text));
                // Reuses the row's stored channel, begin and end alongside interval "0".
                send(item.SubItems[5].Text, item.SubItems[4].Text, "0", item.SubItems[1].Text, item.SubItems[2].Text);
                carcodes += item.Text + ",";
            }
            UserFun.insertlog("删除车辆自动拍照|操作车辆：" + carcodes.TrimEnd(','));
            loadPlan();
            MessageBox.Show("自动拍照已删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lstCar = new System.Windows.Forms.CheckedListBox();
            this.dtBegin = new System.Windows.Forms.DateTimePicker();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.numSpace = new System.Windows.Forms.NumericUpDown();
            this.numChannel = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lvPlan = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lstCar
            // 
            this.lstCar.CheckOnClick = true;
            this.lstCar.Location = new System.Drawing.Point(12, 12);
            this.lstCar.Size = new System.Drawing.Size(140, 100);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 15);
            this.label1.Text = "拍照时段：";
            // 
            // dtBegin
            // 
            this.dtBegin.CustomFormat = "HH:mm";
            this.dtBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBegin.Location = new System.Drawing.Point(240, 12);
            this.dtBegin.ShowUpDown = true;
            this.dtBegin.Size = new System.Drawing.Size(70, 21);
            this.dtBegin.Value = System.DateTime.Today.AddHours(8);
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "HH:mm";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(320, 12);
            this.dtEnd.ShowUpDown = true;
            this.dtEnd.Size = new System.Drawing.Size(70, 21);
            this.dtEnd.Value = System.DateTime.Today.AddHours(18);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 45);
            this.label2.Text = "间隔(分钟)：";
            // 
            // numSpace
            // 
            this.numSpace.Location = new System.Drawing.Point(240, 42);
            this.numSpace.Maximum = new decimal(1440);
            this.numSpace.Minimum = new decimal(1);
            this.numSpace.Size = new System.Drawing.Size(70, 21);
            this.numSpace.Value = new decimal(30);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 75);
            this.label3.Text = "通道：";
            // 
            // numChannel
            // 
            this.numChannel.Location = new System.Drawing.Point(240, 72);
            this.numChannel.Maximum = new decimal(8);
            this.numChannel.Minimum = new decimal(1);
            this.numChannel.Size = new System.Drawing.Size(70, 21);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(320, 70);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvPlan
            // 
            this.lvPlan.Columns.Add("车牌号", 90);
            this.lvPlan.Columns.Add("开始", 60);
            this.lvPlan.Columns.Add("结束", 60);
            this.lvPlan.Columns.Add("间隔", 50);
            this.lvPlan.Columns.Add("通道", 50);
            this.lvPlan.Columns.Add("SIM卡号", 90);
            this.lvPlan.FullRowSelect = true;
            this.lvPlan.Location = new System.Drawing.Point(12, 120);
            this.lvPlan.Size = new System.Drawing.Size(383, 150);
            this.lvPlan.View = System.Windows.Forms.View.Details;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(320, 278);
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FormAotoPhoto
            // 
            this.ClientSize = new System.Drawing.Size(410, 315);
            this.Controls.Add(this.lstCar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtBegin);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numSpace);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numChannel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvPlan);
            this.Controls.Add(this.btnDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车辆自动拍照";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
