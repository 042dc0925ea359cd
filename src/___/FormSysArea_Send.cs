using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 设置/删除平台区域报警：平台按 tplatarea 的区域为所选车辆判断报警，标题以“删除”开头时删除所选车辆的该区域
    /// </summary>
    public class FormSysArea_Send : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        public CheckedListBox lstCar;
        public ComboBox cmbName;
        public ComboBox cmbMode;
        public TextBox txtArea;
        public ComboBox cmbAlarm;
        public Button btnOK;
        private string title;

        public FormSysArea_Send() : this("设置平台区域报警", "", "", new string[] { "圆形区域", "矩形区域", "多边形区域" }, new string[] { "进区域报警", "出区域报警", "进出区域报警" })
        {
        }

        public FormSysArea_Send(string carcode, string sim) : this("设置平台区域报警|车辆" + carcode, carcode, sim, new string[] { "圆形区域", "矩形区域", "多边形区域" }, new string[] { "进区域报警", "出区域报警", "进出区域报警" })
        {
        }

        protected FormSysArea_Send(string title, string carcode, string sim, string[] modes, string[] alarms)
        {
            this.title = title;
            InitializeComponent();
            fillCars(lstCar, sim);
            cmbMode.Items.AddRange(modes);
            cmbAlarm.Items.AddRange(alarms);
            DataTable dt = publicVar.mySql.GetDataTable("select distinct areaname from tplatarea where areamode in ('" + string.Join("','", modes) + "')", "a");
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    cmbName.Items.Add(dr["areaname"].ToString());
        }

        /// <summary>
        /// 列出用户的车辆，sim（逗号分隔）中的车辆勾选
        /// </summary>
        public static void fillCars(CheckedListBox list, string sim)
        {
            foreach (DataRow dr in publicVar.Table.Rows)
                list.Items.Add(dr["carcode"].ToString().Trim(), ("," + sim + ",").IndexOf("," + dr["sim"].ToString().Trim() + ",") > -1);
        }

        /// <summary>
        /// 勾选车辆的 tcars 行
        /// </summary>
        public static DataRow[] chosen(CheckedListBox list)
        {
            DataRow[] rows = new DataRow[list.CheckedItems.Count];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = publicVar.Table.Select("carcode='" + list.CheckedItems[i].ToString().Replace("'", "''") + "'")[0];
            return rows;
        }

        private void FormSysArea_Send_Load(object sender, EventArgs e)
        {
            cmbMode.Enabled = txtArea.Enabled = cmbAlarm.Enabled = !this.Text.StartsWith("删除");
        }

        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = publicVar.mySql.GetDataTable("select areamode,areatext,alarmtype from tplatarea where areaname=@name", "a", new SqlParameter("@name", cmbName.Text));
            if (dt != null && dt.Rows.Count > 0)
            {
                cmbMode.Text = dt.Rows[0]["areamode"].ToString();
                txtArea.Text = dt.Rows[0]["areatext"].ToString();
                cmbAlarm.Text = dt.Rows[0]["alarmtype"].ToString();
            }
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            bool del = this.Text.StartsWith("删除");
            DataRow[] cars = chosen(lstCar);
            string name = cmbName.Text.Trim();
            if (cars.Length < 1 || name.Length < 1 || !del && (cmbMode.SelectedIndex < 0 || txtArea.Text.Trim().Length < 1 || cmbAlarm.SelectedIndex < 0))
            {
                MessageBox.Show("请选择车辆并填写" + label1.Text.TrimEnd('：') + (del ? "" : "、类型、坐标和报警类型"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string carcodes = "";
            foreach (DataRow dr in cars)
            {
                string sim = dr["sim"].ToString().Trim();
                publicVar.mySql.runSQl1("delete from tplatarea where simm=@sim and areaname=@name", new SqlParameter("@sim", sim), new SqlParameter("@name", name));
                if (!del)
                    publicVar.mySql.runSQl1("insert into tplatarea(simm,carcode,areaname,areamode,areatext,alarmtype) values(@sim,@car,@name,@mode,@text,@alarm)",
                        new SqlParameter("@sim", sim), new SqlParameter("@car", dr["carcode"].ToString().Trim()), new SqlParameter("@name", name),
                        new SqlParameter("@mode", cmbMode.Text), new SqlParameter("@text", txtArea.Text.Trim()), new SqlParameter("@alarm", cmbAlarm.Text));
                carcodes += dr["carcode"].ToString().Trim() + ",";
            }
            UserFun.insertlog(this.Text.Split('|')[0] + "：" + name + "|操作车辆：" + carcodes.TrimEnd(','));
            MessageBox.Show(this.Text.Split('|')[0] + "：" + name + " 已保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lstCar = new System.Windows.Forms.CheckedListBox();
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.cmbAlarm = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstCar
            // 
            this.lstCar.CheckOnClick = true;
            this.lstCar.Location = new System.Drawing.Point(12, 12);
            this.lstCar.Size = new System.Drawing.Size(140, 164);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 15);
            this.label1.Text = title.Contains("线") ? "线路名称：" : "区域名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 45);
            this.label2.Text = "类型：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 75);
            this.label3.Text = "坐标：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(165, 125);
            this.label4.Text = "报警类型：";
            // 
            // cmbName
            // 
            this.cmbName.Location = new System.Drawing.Point(235, 12);
            this.cmbName.Size = new System.Drawing.Size(200, 20);
            this.cmbName.SelectedIndexChanged += new System.EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Location = new System.Drawing.Point(235, 42);
            this.cmbMode.Size = new System.Drawing.Size(200, 20);
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(235, 72);
            this.txtArea.Multiline = true;
            this.txtArea.Size = new System.Drawing.Size(200, 40);
            // 
            // cmbAlarm
            // 
            this.cmbAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlarm.Location = new System.Drawing.Point(235, 122);
            this.cmbAlarm.Size = new System.Drawing.Size(200, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(360, 151);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormSysArea_Send
            // 
            this.ClientSize = new System.Drawing.Size(450, 190);
            this.Controls.Add(this.lstCar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbName);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.cmbAlarm);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = title;
            this.Load += new System.EventHandler(this.FormSysArea_Send_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
