/*
 * Keeps one reusable query panel beside the main map form. The place-name tab scans the features
 * of each map layer into listView1. Double-clicking a result zooms there and fills in the circle
 * centre. The vehicle tab passes circle or rectangle values to the search methods of map, and can
 * open track replay for the car selected in the main form's tree.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 地图查询面板：按矩形（map 的 602 工具画出）或圆心经纬度加半径查区域内车辆，按名称在地图各图层查地名
    /// </summary>
    public class frmSeachMap : Form
    {
        /// <summary>
        /// getForm reuses this instance and replaces it once it has been disposed, so callers
        /// always get a usable form.
        /// </summary>
        private static frmSeachMap frm;
        public TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        public GroupBox groupBox1;
        public GroupBox groupBox2;
        public GroupBox groupBox3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        public TextBox textBoxX1;
        public TextBox textBoxX2;
        public TextBox textBoxY1;
        public TextBox textBoxY2;
        public TextBox textBox1;
        public TextBox textBox2;
        public TextBox txtDis;
        public TextBox BAID;
        public TextBox textBox3;
        public Button button1;
        public Button button2;
        public Button button3;
        public Button button8;
        public Button button4;
        public ListView listView1;
        public ListView listView2;

        public frmSeachMap()
        {
            InitializeComponent();
        }

        public static frmSeachMap getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new frmSeachMap();
            return frm;
        }

        /// <summary>
        /// 地名查询：名称含所填文字的图元，车辆图层除外
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string text = textBox3.Text.Trim();
            listView1.Items.Clear();
            AxMapXLib.AxMap mapMain = map.getFrom().mapMain;
            // MapX collections start at 1, hence the loops from 1 to Count. Empty search text ends
            // the outer loop at once, so the not-found message shows.
            for (int i = 1; i <= mapMain.Layers.Count && text.Length > 0; i++)
            {
                MapXLib.Layer layer = mapMain.Layers.Item(i);
                MapXLib.Features features = layer.AllFeatures();
                // Features of the layer named templayer are skipped because the inner loop stops
                // before its first item. Matching is a case-sensitive substring test.
                for (int k = 1; k <= features.Count && layer.Name != "templayer"; k++)
                    if (features.Item(k).Name.IndexOf(text) > -1)
                        listView1.Items.Add(new ListViewItem(new string[] { features.Item(k).Name, layer.Name, features.Item(k).CenterX.ToString(), features.Item(k).CenterY.ToString() }));
            }
            if (listView1.Items.Count < 1) MessageBox.Show("没有找到该地名！", "提示");
        }

        /// <summary>
        /// 地名所在处移到地图中央，其经纬度填作圆心
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1) return;
            textBox1.Text = listView1.SelectedItems[0].SubItems[2].Text;
            textBox2.Text = listView1.SelectedItems[0].SubItems[3].Text;
            // ZoomTo gets zoom 5 and the feature's centre X and Y, read back from the boxes just
            // filled.
            map.getFrom().mapMain.ZoomTo(5, double.Parse(textBox1.Text), double.Parse(textBox2.Text));
        }

        /// <summary>
        /// 画矩形：在地图上拖出矩形后 map 填入四边并启用查询
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Only the tool and cursor change here; the coordinates arrive later, after the user
            // drags on the map.
            map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)602;
            map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miCrossCursor;
        }

        /// <summary>
        /// 圆形区域查车，结果列在本窗体
        /// </summary>
        public void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Longitude and latitude go in as trimmed text, and the radius is parsed as a
                // double. A blank or non-numeric radius, or any other exception, ends in the same
                // prompt.
                map.getFrom().findCar_old(textBox1.Text.Trim(), textBox2.Text.Trim(), double.Parse(txtDis.Text.Trim()));
            }
            catch
            {
                MessageBox.Show("请输入圆心经纬度和半径！", "提示");
            }
        }

        /// <summary>
        /// 矩形区域查车，结果列在区域查车窗体
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                MapXLib.Rectangle rect = new MapXLib.Rectangle();
                // Corner one is (X1, Y1) and corner two is (X2, Y2). A parse failure on any box
                // shows the prompt instead.
                rect.Set(double.Parse(textBoxX1.Text), double.Parse(textBoxY1.Text), double.Parse(textBoxX2.Text), double.Parse(textBoxY2.Text));
                map.getFrom().findCarRectangle(rect);
            }
            catch
            {
                MessageBox.Show("请输入矩形的经纬度！", "提示");
            }
        }

        /// <summary>
        /// 所选车辆（左侧车辆树）的轨迹回放
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            FrmTrackReplay replay = new FrmTrackReplay();
            // Car code and SIM are read from the main form's tree selection at the moment of the
            // click. The replay window opens modeless.
            replay.comboBox1.Text = FormMain.getForm().getTvCarcode();
            replay.simm = FormMain.getForm().getTvSim();
            replay.Show();
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxX1 = new System.Windows.Forms.TextBox();
            this.textBoxX2 = new System.Windows.Forms.TextBox();
            this.textBoxY1 = new System.Windows.Forms.TextBox();
            this.textBoxY2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.txtDis = new System.Windows.Forms.TextBox();
            this.BAID = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.listView2 = new System.Windows.Forms.ListView();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Text = "地图查车";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.listView1);
            this.tabPage2.Text = "地名查询";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxX1);
            this.groupBox1.Controls.Add(this.textBoxX2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxY1);
            this.groupBox1.Controls.Add(this.textBoxY2);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button8);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Size = new System.Drawing.Size(330, 100);
            this.groupBox1.Text = "矩形区域（左右经度、上下纬度）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Text = "经度：";
            // 
            // textBoxX1
            // 
            this.textBoxX1.Location = new System.Drawing.Point(60, 20);
            this.textBoxX1.Size = new System.Drawing.Size(90, 21);
            // 
            // textBoxX2
            // 
            this.textBoxX2.Location = new System.Drawing.Point(160, 20);
            this.textBoxX2.Size = new System.Drawing.Size(90, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Text = "纬度：";
            // 
            // textBoxY1
            // 
            this.textBoxY1.Location = new System.Drawing.Point(60, 47);
            this.textBoxY1.Size = new System.Drawing.Size(90, 21);
            // 
            // textBoxY2
            // 
            this.textBoxY2.Location = new System.Drawing.Point(160, 47);
            this.textBoxY2.Size = new System.Drawing.Size(90, 21);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(258, 18);
            this.button2.Size = new System.Drawing.Size(65, 25);
            this.button2.Text = "画矩形";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button8
            // 
            this.button8.Enabled = false;
            this.button8.Location = new System.Drawing.Point(258, 45);
            this.button8.Size = new System.Drawing.Size(65, 25);
            this.button8.Text = "查询";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtDis);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.BAID);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new System.Drawing.Point(5, 110);
            this.groupBox2.Size = new System.Drawing.Size(330, 80);
            this.groupBox2.Text = "圆形区域";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Text = "经度：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(60, 20);
            this.textBox1.Size = new System.Drawing.Size(90, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(160, 23);
            this.label4.Text = "纬度：";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(205, 20);
            this.textBox2.Size = new System.Drawing.Size(90, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Text = "半径(公里)：";
            // 
            // txtDis
            // 
            this.txtDis.Location = new System.Drawing.Point(85, 47);
            this.txtDis.Size = new System.Drawing.Size(50, 21);
            this.txtDis.Text = "5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(140, 50);
            this.label6.Text = "编号：";
            // 
            // BAID
            // 
            this.BAID.Location = new System.Drawing.Point(185, 47);
            this.BAID.Size = new System.Drawing.Size(60, 21);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(258, 45);
            this.button3.Size = new System.Drawing.Size(65, 25);
            this.button3.Text = "查询";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listView2);
            this.groupBox3.Location = new System.Drawing.Point(5, 195);
            this.groupBox3.Size = new System.Drawing.Size(330, 170);
            this.groupBox3.Text = "查询结果";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(5, 370);
            this.button4.Size = new System.Drawing.Size(90, 25);
            this.button4.Text = "轨迹回放";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // listView2
            // 
            this.listView2.Columns.Add("车牌号码", 80);
            this.listView2.Columns.Add("状态", 45);
            this.listView2.Columns.Add("所属单位", 70);
            this.listView2.Columns.Add("位置", 150);
            this.listView2.Columns.Add("备注", 40);
            this.listView2.Columns.Add("纬度", 70);
            this.listView2.Columns.Add("经度", 70);
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(8, 10);
            this.textBox3.Size = new System.Drawing.Size(240, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(258, 8);
            this.button1.Size = new System.Drawing.Size(65, 25);
            this.button1.Text = "查询";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.Add("名称", 110);
            this.listView1.Columns.Add("图层", 70);
            this.listView1.Columns.Add("经度", 70);
            this.listView1.Columns.Add("纬度", 70);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(8, 40);
            this.listView1.Size = new System.Drawing.Size(325, 355);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // frmSeachMap
            // 
            this.ClientSize = new System.Drawing.Size(350, 430);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "地图查询";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
