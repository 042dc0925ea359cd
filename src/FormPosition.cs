/*
 * Keeps a table of vehicles with their latest received position, one row per plate code, and shows
 * details for the selected vehicle. showMsg adds or refreshes a row keyed by plate. Selecting a
 * row puts that plate in the read-only toolbar box and passes its record from
 * publicVar.ReceiveInfo to the main form. The text helpers build summaries from that same shared
 * record store, and getForm reuses a single window.
 */
using System;
using System.Windows.Forms;
using velvaBex.交通部;

namespace velvaBex
{
    /// <summary>
    /// 位置列表：已收到定位的车辆，每车一行
    /// </summary>
    public class FormPosition : Form
    {
        /// <summary>
        /// Shared instance handed out by getForm; a new form is created once this one has been
        /// disposed.
        /// </summary>
        private static FormPosition frm;
        public ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        public ToolStripTextBox toolLvkeytext;
        private ToolStripLabel toolStripLabel2;
        public ToolStripTextBox toolstripFindcar;
        public ListView listView1;
        public PictureBox pictureBox1;
        public Label label1;

        public FormPosition()
        {
            InitializeComponent();
        }

        public static FormPosition getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormPosition();
            return frm;
        }

        /// <summary>
        /// 新增或更新车辆所在的行
        /// </summary>
        public void showMsg(ReceiveMsg rec)
        {
            // The order must match the nine columns added in InitializeComponent; index 0 is the
            // plate, which is also the row key.
            string[] cells = { rec.carcode, rec.simm, rec.updatetime, rec.lon, rec.lat, rec.speed, rec.fangxing, rec.state, rec.weizhi };
            // Rows are found by their Name, which is set to the plate below; a missing key gives
            // null and a new row, while an existing row updates from column 1 on.
            ListViewItem item = listView1.Items[rec.carcode];
            if (item == null)
            {
                item = listView1.Items.Add(new ListViewItem(cells));
                item.Name = rec.carcode;
            }
            else
                for (int i = 1; i < cells.Length; i++)
                    item.SubItems[i].Text = cells[i];
        }

        public string retuanCarmsg(string carcode)
        {
            ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[carcode];
            // Without a stored record, the plate itself is returned as the text.
            if (rec == null) return carcode;
            return "车牌号：" + rec.showcarcode + "\n时间：" + rec.updatetime + "\n速度：" + rec.speed + " KM/H\n方向："
                + rec.fangxing + "\n状态：" + rec.state + "\n位置：" + rec.weizhi;
        }

        public string retuanAlarm_Carmsg(string carcode)
        {
            ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[carcode];
            if (rec == null) return carcode;
            // Adds the alarm state and its extra text on a final line after the normal summary.
            return retuanCarmsg(carcode) + "\n报警：" + rec.alarmState + " " + rec.fujia;
        }

        public string getAreaName(string lon, string lat)
        {
            return new PositionMsg(map.getFrom().mapMain, lon, lat).getposition();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1) return;
            toolLvkeytext.Text = listView1.SelectedItems[0].Name;
            FormMain.getForm().ShowGroupBox((ReceiveMsg)publicVar.ReceiveInfo[toolLvkeytext.Text]);
        }

        private void toolstripFindcar_TextChanged(object sender, EventArgs e)
        {
            // Only the first row whose plate contains the typed text is selected, with a
            // case-sensitive match; an empty box selects nothing.
            foreach (ListViewItem item in listView1.Items)
                if (toolstripFindcar.Text.Length > 0 && item.Text.IndexOf(toolstripFindcar.Text) > -1)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    return;
                }
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // The viewer opens only when an image is loaded.
            if (pictureBox1.Image != null)
                FormShowPic.getForm().showPic(pictureBox1.Name);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolLvkeytext = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolstripFindcar = new System.Windows.Forms.ToolStripTextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolLvkeytext,
            this.toolStripLabel2,
            this.toolstripFindcar});
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Text = "当前车辆：";
            // 
            // toolLvkeytext
            // 
            this.toolLvkeytext.ReadOnly = true;
            this.toolLvkeytext.Size = new System.Drawing.Size(120, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Text = "查找车辆：";
            // 
            // toolstripFindcar
            // 
            this.toolstripFindcar.Size = new System.Drawing.Size(120, 25);
            this.toolstripFindcar.TextChanged += new System.EventHandler(this.toolstripFindcar_TextChanged);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("车牌号", 90);
            this.listView1.Columns.Add("SIM卡号", 100);
            this.listView1.Columns.Add("时间", 130);
            this.listView1.Columns.Add("经度", 80);
            this.listView1.Columns.Add("纬度", 80);
            this.listView1.Columns.Add("速度", 50);
            this.listView1.Columns.Add("方向", 50);
            this.listView1.Columns.Add("状态", 150);
            this.listView1.Columns.Add("位置", 250);
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Size = new System.Drawing.Size(160, 120);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Size = new System.Drawing.Size(160, 16);
            // 
            // FormPosition
            // 
            this.ClientSize = new System.Drawing.Size(800, 160);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Text = "位置列表";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
