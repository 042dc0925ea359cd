/*
 * Names and saves a region or route drawn on the map. The public constructor targets vehicles: it
 * takes the SIM and plate from the vehicle tree and falls back to the location list when the tree
 * gives none; saving then passes them to TermCmd.SetArea with the type's position in
 * TermCmd.AreaModes. The protected constructor with system true leaves sim null, and saving then
 * only inserts a tplatarea row.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 给在地图上画出的区域或线路起名并保存。终端区域：所选车辆（左侧车辆树，未选时位置列表）的每个
    /// SIM 卡号存一行 tcararea，并下发 BM21；系统区域（FormSys_Area1/2/3、FormXlsys）存入 tplatarea，不带车辆，供平台区域报警选用。
    /// </summary>
    public class FormAreaSave : Form
    {
        private Label label1;
        public TextBox textBox1;
        public Button button1;
        private Button button2;
        /// <summary>
        /// sim stays null for a system area; an empty string means a vehicle area with no vehicle
        /// selected.
        /// </summary>
        private string areatext, areamode, carcode, sim;

        /// <param name="text">map 写出的区域文本</param>
        /// <param name="type">圆形区域、矩形区域、多边形区域或线路</param>
        public FormAreaSave(string text, string type) : this(text, type, false)
        {
        }

        protected FormAreaSave(string text, string type, bool system)
        {
            InitializeComponent();
            areatext = text;
            areamode = type;
            if (system)
            {
                Text = "保存系统" + type;
                return;
            }
            sim = FormMain.getForm().getTvSim();
            carcode = FormMain.getForm().getTvCarcode();
            // The tree selection wins; the list is read only when the tree yields an empty SIM
            // string.
            if (sim.Length < 1)
            {
                sim = FormMain.getForm().getlistViewSim();
                carcode = FormMain.getForm().getlistViewCarcode();
            }
            Text = "保存" + type + "|操作车辆：" + carcode;
        }

        /// <summary>
        /// 前 n 个点的“纬度,经度”，逗号相连
        /// </summary>
        protected static string yx(MapXLib.Points points, int n)
        {
            string text = "";
            // MapX Points is 1-based, so i runs from 1 to n; e.g. two points give "y1,x1,y2,x2".
            for (int i = 1; i <= n; i++)
                text += (i > 1 ? "," : "") + points.Item(i).Y + "," + points.Item(i).X;
            return text;
        }

        public void button1_Click(object sender, EventArgs e)
        {
            string name = textBox1.Text.Trim();
            if (name.Length < 1)
            {
                MessageBox.Show("请输入名称！", "提示");
                return;
            }
            // A null sim marks the system-area path, so no vehicle check or terminal command
            // applies.
            if (sim == null)
                publicVar.mySql.runSQl1("insert into tplatarea(areaname,areamode,areatext) values(@n,@m,@t)",
                    new SqlParameter("@n", name), new SqlParameter("@m", areamode), new SqlParameter("@t", areatext));
            else if (sim.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // The type text becomes its position in TermCmd.AreaModes, or -1 when it is not
                // listed.
                TermCmd.SetArea(sim, carcode, Array.IndexOf(TermCmd.AreaModes, areamode), name, areatext);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "名称：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(70, 20);
            this.textBox1.Size = new System.Drawing.Size(200, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(70, 60);
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(195, 60);
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "取消";
            // 
            // FormAreaSave
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
