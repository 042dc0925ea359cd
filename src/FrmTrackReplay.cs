/*
 * Lists one vehicle's stored positions between two times, draws them as a green line on the main
 * map and replays them with a timer that moves a vehicle symbol point by point. A query resets the
 * timer, the step and the map symbols. During replay the list view is the only store of points,
 * since each tick reads longitude and latitude back from its columns 1 and 2.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MapxOper;

namespace velvaBex
{
    /// <summary>
    /// 轨迹回放：一辆车在起止时间之间存下的定位（按月分表 HISTORYINFOyyyyMM），列出并在主地图上画出轨迹，
    /// 回放时车辆图标按时间逐点移动。comboBox1 为车牌号（即存表的 vehicleno），simm 为其 SIM 卡号。
    /// </summary>
    public class FrmTrackReplay : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        public ComboBox comboBox1;
        public DateTimePicker dateTimePicker1;
        public DateTimePicker dateTimePicker2;
        public Button button1;
        public Button button2;
        public ListView listView1;
        public Timer timer1;
        public string simm = "";
        /// <summary>
        /// Index of the next list row the timer shows; set back to 0 by a new query and when the
        /// replay passes the last row.
        /// </summary>
        private int step = 0;

        public FrmTrackReplay()
        {
            InitializeComponent();
            try
            {
                // Fills the vehicle list from the car tree; an exception keeps whatever was added
                // so far and still lets the form open.
                foreach (string no in new GetCarListNoLength(frmCar.getForm().tvUserCar).NoList.Split(','))
                    if (no.Length > 0) comboBox1.Items.Add(no);
            }
            catch
            {
            }
            dateTimePicker1.Value = DateTime.Today;
            // Default range is today from 00:00:00 to 23:59:59.
            dateTimePicker2.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private string symbolName
        {
            // Name shared by the create, move and clear calls for the moving symbol.
            get { return comboBox1.Text.Trim() + "[回放]"; }
        }

        private void clearMap()
        {
            new ClearSymbol(map.getFrom().mapMain, "轨迹回放", true);
            new ClearSymbol(map.getFrom().mapMain, symbolName, true);
        }

        public void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            button2.Text = "回放";
            step = 0;
            clearMap();
            listView1.Items.Clear();
            MapXLib.Points points = new MapXLib.Points();
            DateTime begin = dateTimePicker1.Value, end = dateTimePicker2.Value;
            foreach (DataRow r in 查询统计.TjForm.positions(begin, end, comboBox1.Text.Trim()).Rows)
            {
                listView1.Items.Add(new ListViewItem(new string[] { r["alarmtime"].ToString(), r["LONGITUDE"].ToString(), r["LATITUDE"].ToString(), r["SPEED"].ToString(),
                    frmCar.getForm().getDirectCH(int.Parse(r["DIRECTION"].ToString())), r["STATUS"].ToString() }));
                points.AddXY(double.Parse(r["LONGITUDE"].ToString()), double.Parse(r["LATITUDE"].ToString()));
            }
            if (points.Count < 1)
            {
                MessageBox.Show("该时段没有定位数据！", "提示");
                return;
            }
            // A line is drawn only for two or more points, so a single position just centres the
            // map; points.Item is 1-based, so Item(1) is the first position.
            if (points.Count > 1) new CreatSymbol(map.getFrom().mapMain, points, "Green").feature.Name = "轨迹回放";
            map.getFrom().mapMain.CenterX = points.Item(1).X;
            map.getFrom().mapMain.CenterY = points.Item(1).Y;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Toggles play and pause, but with an empty list the timer stays off; pausing keeps
            // step, so resuming continues from the same row.
            timer1.Enabled = !timer1.Enabled && listView1.Items.Count > 0;
            button2.Text = timer1.Enabled ? "暂停" : "回放";
        }

        /// <summary>
        /// 车辆图标移到下一个定位，地图随之居中；放完后从头再来
        /// </summary>
        public void timer1_Tick(object sender, EventArgs e)
        {
            // At 500 ms a tick, 120 positions play in one minute; the tick after the last row
            // stops the timer and resets step, so pressing play again starts from the top.
            if (step >= listView1.Items.Count)
            {
                timer1.Stop();
                button2.Text = "回放";
                step = 0;
                return;
            }
            ListViewItem item = listView1.Items[step++];
            item.Selected = true;
            item.EnsureVisible();
            AxMapXLib.AxMap mapMain = map.getFrom().mapMain;
            double lon = double.Parse(item.SubItems[1].Text), lat = double.Parse(item.SubItems[2].Text);
            // Moves the existing symbol when possible; when MoveFeature1 is false the symbol is
            // created at this point instead.
            if (!new ClearSymbol(mapMain, symbolName, lon, lat, publicVar.pointBmp, true).MoveFeature1)
                new CreatSymbol(mapMain, item.SubItems[1].Text, item.SubItems[2].Text, symbolName, publicVar.txtcolor, publicVar.pointBmp, publicVar.icosize, publicVar.labelvisible, publicVar.labelsize);
            mapMain.CenterX = lon;
            mapMain.CenterY = lat;
        }

        private void FrmTrackReplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            clearMap();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Text = "车辆：";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(55, 10);
            this.comboBox1.Size = new System.Drawing.Size(120, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Text = "开始：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(55, 40);
            this.dateTimePicker1.Size = new System.Drawing.Size(160, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(225, 44);
            this.label3.Text = "结束：";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(270, 40);
            this.dateTimePicker2.Size = new System.Drawing.Size(160, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(190, 8);
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(275, 8);
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "回放";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("时间", 130);
            this.listView1.Columns.Add("经度", 75);
            this.listView1.Columns.Add("纬度", 75);
            this.listView1.Columns.Add("速度", 45);
            this.listView1.Columns.Add("方向", 45);
            this.listView1.Columns.Add("状态", 60);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(10, 70);
            this.listView1.Size = new System.Drawing.Size(440, 220);
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmTrackReplay
            // 
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Text = "轨迹回放";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTrackReplay_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
