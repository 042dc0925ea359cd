/*
 * Edits per-road speed limits in troadspeed. The constructor fills the road combo with distinct
 * feature names from five map layers and then loads the table into the list view. Saving or
 * deleting writes rows, logs the action and reloads the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 分道路限速监控管理：路段和限速存入 troadspeed，平台据此判断路段超速；道路名称取自地图的道路图层
    /// </summary>
    public class FormDaolu : Form
    {
        private Label label1;
        private Label label2;
        public ComboBox cmbRoad;
        public NumericUpDown numSpeed;
        public Button btnSave;
        public Button btnDel;
        public ListView lvRoad;

        public FormDaolu()
        {
            InitializeComponent();
            foreach (string layer in new string[] { "高速", "国道", "省道", "县道", "市区道路" })
            {
                try
                {
                    // A layer that is missing or fails to read is skipped by the empty catch;
                    // feature indices run from 1 to Count.
                    MapXLib.Features features = map.getFrom().mapMain.Layers.Item(layer).AllFeatures();
                    for (int i = 1; i <= features.Count; i++)
                        if (!cmbRoad.Items.Contains(features.Item(i).Name))
                            cmbRoad.Items.Add(features.Item(i).Name);
                }
                catch { }
            }
            loadRoad();
        }

        private void loadRoad()
        {
            lvRoad.Items.Clear();
            // If the table is null, the list stays empty after Clear.
            DataTable dt = publicVar.mySql.GetDataTable("select * from troadspeed order by roadname", "a");
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    lvRoad.Items.Add(new ListViewItem(new string[] { dr["roadname"].ToString(), dr["maxspeed"].ToString() }));
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            string road = cmbRoad.Text.Trim();
            if (road.Length < 1)
            {
                MessageBox.Show("请输入道路名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Deleting before inserting keeps one row per road name written here, so saving an
            // existing road replaces its limit.
            publicVar.mySql.runSQl1("delete from troadspeed where roadname=@r", new SqlParameter("@r", road));
            // The speed comes from numSpeed, which is bounded to 1–250 km/h and defaults to 60.
            publicVar.mySql.runSQl1("insert into troadspeed(roadname,maxspeed) values(@r,@s)", new SqlParameter("@r", road), new SqlParameter("@s", (int)numSpeed.Value));
            UserFun.insertlog("分道路限速：" + road + " " + numSpeed.Value + "km/h");
            loadRoad();
        }

        public void btnDel_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvRoad.SelectedItems)
            {
                // item.Text is the first column, the road name, which matches the key used when
                // saving.
                publicVar.mySql.runSQl1("delete from troadspeed where roadname=@r", new SqlParameter("@r", item.Text));
                UserFun.insertlog("删除分道路限速：" + item.Text);
            }
            loadRoad();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRoad = new System.Windows.Forms.ComboBox();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lvRoad = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "道路名称：";
            // 
            // cmbRoad
            // 
            this.cmbRoad.Location = new System.Drawing.Point(95, 12);
            this.cmbRoad.Size = new System.Drawing.Size(180, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "限速(km/h)：";
            // 
            // numSpeed
            // 
            this.numSpeed.Location = new System.Drawing.Point(95, 42);
            this.numSpeed.Maximum = new decimal(250);
            this.numSpeed.Minimum = new decimal(1);
            this.numSpeed.Size = new System.Drawing.Size(70, 21);
            this.numSpeed.Value = new decimal(60);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(200, 40);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvRoad
            // 
            this.lvRoad.Columns.Add("道路名称", 170);
            this.lvRoad.Columns.Add("限速(km/h)", 80);
            this.lvRoad.FullRowSelect = true;
            this.lvRoad.Location = new System.Drawing.Point(12, 75);
            this.lvRoad.Size = new System.Drawing.Size(263, 150);
            this.lvRoad.View = System.Windows.Forms.View.Details;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(200, 233);
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FormDaolu
            // 
            this.ClientSize = new System.Drawing.Size(290, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbRoad);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvRoad);
            this.Controls.Add(this.btnDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分道路限速监控管理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
