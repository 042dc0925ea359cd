/*
 * One form with two modes. The constructor taking car code and SIM shows the entry fields, and OK
 * passes the chosen shape index, name and coordinates to TermCmd.SetArea. The parameterless
 * constructor hides those fields and lists tcararea rows instead; deleting removes the selected
 * row from the table, sends BM22 and drops it from the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.Forms
{
    /// <summary>
    /// 区域设置：为所选车辆输入圆形、矩形或多边形区域（坐标同地图画区域的格式），记入 tcararea 并发送 BM21；
    /// 无参数打开时为区域管理：列出 tcararea 中的区域，删除选中的一条并发送 BM22
    /// </summary>
    public class FormNewAreaEdit : Form
    {
        /// <summary>
        /// Both stay null in management mode.
        /// </summary>
        private string carcode, sim;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labelHint;
        public ComboBox cmbMode;
        public TextBox txtName;
        public TextBox txtArea;
        public Button btnOK;
        public ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        public Button btnDelete;

        public FormNewAreaEdit()
        {
            InitializeComponent();
            foreach (Control c in new Control[] { label1, label2, label3, labelHint, cmbMode, txtName, txtArea, btnOK }) c.Visible = false;
            this.Text = "区域管理";
            DataTable dt = publicVar.mySql.GetDataTable("select simm,areaname,areamode,areatext from tcararea", "a");
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    listView1.Items.Add(new ListViewItem(new string[] { row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString() }));
        }

        public FormNewAreaEdit(string carcode, string sim)
        {
            InitializeComponent();
            this.carcode = carcode;
            this.sim = sim;
            listView1.Visible = false;
            btnDelete.Visible = false;
            // Setting index 0 raises SelectedIndexChanged, so the circle hint shows from the
            // start.
            cmbMode.SelectedIndex = 0;
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hint order matches the cmbMode items: 0 circle, 1 rectangle, 2 polygon.
            labelHint.Text = new string[] { "纬度,经度,半径(米)", "上,左,下,右（最大纬度,最小经度,最小纬度,最大经度）", "纬度,经度,纬度,经度,…（至少三个点，可每行一个点）" }[cmbMode.SelectedIndex];
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            // Lines are joined with commas and blank lines dropped, e.g. "30.1,120.2" and
            // "30.3,120.4" on two lines become "30.1,120.2,30.3,120.4".
            string text = string.Join(",", txtArea.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)).Trim();
            if (TermCmd.Empty(txtName.Text, "区域名称") || TermCmd.Empty(text, "区域坐标")) return;
            TermCmd.SetArea(sim, carcode, cmbMode.SelectedIndex, txtName.Text.Trim(), text);
            this.Close();
        }

        public void btnDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is acted on.
            if (listView1.SelectedItems.Count < 1) return;
            ListViewItem item = listView1.SelectedItems[0];
            publicVar.mySql.runSQl1("delete from tcararea where simm=@simm and areaname=@name and areamode=@mode",
                new SqlParameter("@simm", item.Text), new SqlParameter("@name", item.SubItems[1].Text), new SqlParameter("@mode", item.SubItems[2].Text));
            // The shape index is recovered by finding the stored areamode text in
            // TermCmd.AreaModes, giving -1 if absent; a circle named "A1" sends "0,A1,(1)".
            TermCmd.Send(item.Text, "BM22", Array.IndexOf(TermCmd.AreaModes, item.SubItems[2].Text) + "," + item.SubItems[1].Text + ",(1)", "删除终端区域", item.Text);
            item.Remove();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelHint = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "区域类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "区域名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Text = "区域坐标：";
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.Location = new System.Drawing.Point(100, 190);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] { "圆形区域", "矩形区域", "多边形区域" });
            this.cmbMode.Location = new System.Drawing.Point(100, 20);
            this.cmbMode.Size = new System.Drawing.Size(150, 20);
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 50);
            this.txtName.MaxLength = 50;
            this.txtName.Size = new System.Drawing.Size(150, 21);
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(100, 80);
            this.txtArea.Multiline = true;
            this.txtArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtArea.Size = new System.Drawing.Size(350, 100);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(375, 215);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Size = new System.Drawing.Size(440, 190);
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "SIM卡号";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "区域名称";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "区域类型";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "区域坐标";
            this.columnHeader4.Width = 160;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(375, 215);
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FormNewAreaEdit
            // 
            this.ClientSize = new System.Drawing.Size(464, 255);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "区域设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
