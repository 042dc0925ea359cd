/*
 * Manages stay-too-long rules per car and terminal area. Area names are the distinct areaname
 * values in tcararea, but cmbArea also accepts typed text. Saving writes a tareastop row and sends
 * BM45 for each checked car; deleting removes the selected rows and sends BM45 with 0 minutes. The
 * rule list shows only cars linked to the logged-in user and is reloaded after each save or delete
 * that runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvaBex.交通部;

namespace velvaBex.Forms
{
    /// <summary>
    /// 区域滞留：所选车辆在终端区域内停留超过时长报警，存入 tareastop 并下发 BM45；删除时下发时长 0 取消
    /// *HQ,sim,BM45,区域名称,滞留分钟,#
    /// </summary>
    public class FormAreaStop : Form
    {
        private Label label1;
        private Label label2;
        public CheckedListBox lstCar;
        public ComboBox cmbArea;
        public NumericUpDown numStay;
        public Button btnSave;
        public Button btnDel;
        /// <summary>
        /// Columns are car, area, minutes, SIM; btnDel_Click reads the SIM at index 3 and the area
        /// at index 1.
        /// </summary>
        public ListView lvRule;

        public FormAreaStop()
        {
            InitializeComponent();
            FormSysArea_Send.fillCars(lstCar, "");
            // The area list is drawn from all areas in tcararea, not just those of the checked
            // cars.
            DataTable dt = publicVar.mySql.GetDataTable("select distinct areaname from tcararea", "a");
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    cmbArea.Items.Add(dr["areaname"].ToString());
            loadRule();
        }

        private void loadRule()
        {
            lvRule.Items.Clear();
            DataTable dt = publicVar.mySql.GetDataTable("select a.* from tareastop a,tuserscars b where a.carcode=b.carcode and b.userid=@u order by a.carcode", "a", new SqlParameter("@u", publicVar.loginname));
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    lvRule.Items.Add(new ListViewItem(new string[] { dr["carcode"].ToString(), dr["areaname"].ToString(), dr["staytime"].ToString(), dr["simm"].ToString() }));
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            DataRow[] cars = FormSysArea_Send.chosen(lstCar);
            string area = cmbArea.Text.Trim(), carcodes = "";
            // Both a checked car and a non-blank area are required; the area is trimmed before
            // use.
            if (cars.Length < 1 || area.Length < 1)
            {
                MessageBox.Show("请选择车辆和区域", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (DataRow dr in cars)
            {
                string sim = dr["sim"].ToString().Trim(), car = dr["carcode"].ToString().Trim();
                // Keyed by SIM and area, so one SIM may hold rules for several areas, while saving
                // the same pair replaces its rule.
                publicVar.mySql.runSQl1("delete from tareastop where simm=@sim and areaname=@a", new SqlParameter("@sim", sim), new SqlParameter("@a", area));
                publicVar.mySql.runSQl1("insert into tareastop(simm,carcode,areaname,staytime) values(@sim,@car,@a,@t)",
                    new SqlParameter("@sim", sim), new SqlParameter("@car", car), new SqlParameter("@a", area), new SqlParameter("@t", (int)numStay.Value));
                // Area "A1" with 30 minutes sends "*HQ,<sim>,BM45,A1,30,#"; the area text goes in
                // as entered.
                userSock.getUserSock().mysendb("*HQ," + sim + ",BM45," + area + "," + numStay.Value + ",#");
                carcodes += car + ",";
            }
            UserFun.insertlog("区域滞留：" + area + "|操作车辆：" + carcodes.TrimEnd(','));
            loadRule();
            MessageBox.Show("区域滞留已保存并下发", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void btnDel_Click(object sender, EventArgs e)
        {
            if (lvRule.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择要删除的区域滞留", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string carcodes = "";
            foreach (ListViewItem item in lvRule.SelectedItems)
            {
                publicVar.mySql.runSQl1("delete from tareastop where simm=@sim and areaname=@a", new SqlParameter("@sim", item.SubItems[3].Text), new SqlParameter("@a", item.SubItems[1].Text));
                // Rebuilt from the list row, with stay time 0 for the same SIM and area.
                userSock.getUserSock().mysendb("*HQ," + item.SubItems[3].Text + ",BM45," + item.SubItems[1].Text + ",0,#");
                carcodes += item.Text + ",";
            }
            UserFun.insertlog("删除区域滞留|操作车辆：" + carcodes.TrimEnd(','));
            loadRule();
            MessageBox.Show("区域滞留已删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lstCar = new System.Windows.Forms.CheckedListBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.numStay = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lvRule = new System.Windows.Forms.ListView();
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
            this.label1.Text = "区域：";
            // 
            // cmbArea
            // 
            this.cmbArea.Location = new System.Drawing.Point(250, 12);
            this.cmbArea.Size = new System.Drawing.Size(145, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 45);
            this.label2.Text = "滞留时长(分钟)：";
            // 
            // numStay
            // 
            this.numStay.Location = new System.Drawing.Point(250, 42);
            this.numStay.Maximum = new decimal(1440);
            this.numStay.Minimum = new decimal(1);
            this.numStay.Size = new System.Drawing.Size(70, 21);
            this.numStay.Value = new decimal(30);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(320, 87);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvRule
            // 
            this.lvRule.Columns.Add("车牌号", 100);
            this.lvRule.Columns.Add("区域", 120);
            this.lvRule.Columns.Add("滞留时长", 60);
            this.lvRule.Columns.Add("SIM卡号", 90);
            this.lvRule.FullRowSelect = true;
            this.lvRule.Location = new System.Drawing.Point(12, 120);
            this.lvRule.Size = new System.Drawing.Size(383, 150);
            this.lvRule.View = System.Windows.Forms.View.Details;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(320, 278);
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FormAreaStop
            // 
            this.ClientSize = new System.Drawing.Size(410, 315);
            this.Controls.Add(this.lstCar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numStay);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvRule);
            this.Controls.Add(this.btnDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "区域滞留";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
