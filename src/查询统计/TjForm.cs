/*
 * Base form for the statistics screens. Subclasses override query, and the query button binds the
 * result to the grid and shows the row count. Static helpers build the shared pieces. cars and
 * CarsSql limit everything to the logged-in user's non-deleted cars. monthTables and positions
 * union the monthly HISTORYINFO tables over a time range. sum walks the ordered positions to total
 * distance, fuel drop and point count per key. Subclasses call loadCars in their constructor and
 * hide the controls they do not use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 查询统计界面：条件（车辆、起止时间）、查询按钮、结果表格和记录数；
    /// 各界面只写自己的查询，车辆限于登录用户的车辆（tuserscars，与车辆树相同）
    /// </summary>
    public class TjForm : Form
    {
        public Label lblCar;
        public ComboBox cmbCar;
        public Label lblBegin;
        public DateTimePicker dtpBegin;
        public Label lblEnd;
        public DateTimePicker dtpEnd;
        public Button btnQuery;
        public DataGridView dataGridView1;
        public Label lblMsg;

        /// <summary>
        /// 登录用户的车辆
        /// </summary>
        public const string CarsSql = "select t.carcode from tcars t,tuserscars b where t.carcode=b.carcode and b.userid=@user and (isdel<>'是' or isdel is null)";

        public TjForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 车辆下拉框：登录用户的车辆，all 时首项为“全部”
        /// </summary>
        protected void loadCars(bool all)
        {
            // The 全部 entry goes first, so SelectedIndex 0 selects all cars; car() turns it into
            // null.
            if (all) cmbCar.Items.Add("全部");
            DataTable dt = cars();
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    cmbCar.Items.Add(dr["carcode"].ToString());
            if (cmbCar.Items.Count > 0) cmbCar.SelectedIndex = 0;
        }

        /// <summary>
        /// 选中的车辆，“全部”为 null
        /// </summary>
        protected string car()
        {
            return cmbCar.Text.Equals("全部") ? null : cmbCar.Text;
        }

        protected virtual DataTable query()
        {
            // The base returns an empty table, so the form works without an override.
            return new DataTable();
        }

        public void btnQuery_Click(object sender, EventArgs e)
        {
            DataTable dt = query();
            dataGridView1.DataSource = dt;
            // A null result and an empty result both show the no-records message.
            lblMsg.Text = dt != null && dt.Rows.Count > 0 ? "共 " + dt.Rows.Count + " 条记录" : "没有符合条件的记录";
        }

        /// <summary>
        /// Returns a new parameter on each call, because ADO.NET does not allow one parameter
        /// object in two commands' collections.
        /// </summary>
        public static SqlParameter user()
        {
            return new SqlParameter("@user", publicVar.loginname);
        }

        public static DataTable cars()
        {
            // sim and unitname are also returned; OnlineTjForm groups cars by unitname.
            return publicVar.mySql.GetDataTable("select t.carcode,t.sim,t.unitname from tcars t,tuserscars b where t.carcode=b.carcode and b.userid=@user and (isdel<>'是' or isdel is null) order by t.carcode", "cars", user());
        }

        /// <summary>
        /// prefix 加 yyyyMM 的各月表，从 begin 所在月到 end，逐月 union all（不存在的月表跳过）；一张都没有时为空串
        /// </summary>
        public static string monthTables(string prefix, string columns, DateTime begin, DateTime end)
        {
            // All table names starting with the prefix are fetched once, and each month's name is
            // checked against that list.
            DataTable tables = publicVar.mySql.GetDataTable("select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_NAME like @prefix", "t", new SqlParameter("@prefix", prefix + "%"));
            string sql = "";
            // Months run from the first of begin's month while m <= end. For example, the 15th of
            // one November to the 10th of the next January checks November, December and January.
            for (DateTime m = new DateTime(begin.Year, begin.Month, 1); m <= end; m = m.AddMonths(1))
            {
                string name = prefix + m.ToString("yyyyMM");
                if (tables != null && tables.Select("TABLE_NAME='" + name + "'").Length > 0)
                    sql += (sql.Length > 0 ? " union all " : "") + "select " + columns + " from " + name;
            }
            return sql;
        }

        /// <summary>
        /// 时间段内的定位记录（HISTORYINFOyyyyMM 各月表，不存在的月表跳过），按车辆、时间排序；car 为 null 时所有车辆
        /// </summary>
        public static DataTable positions(DateTime begin, DateTime end, string car)
        {
            // The column list is fixed so every monthly table unions with the same shape.
            string sql = monthTables("HISTORYINFO", "vehicleno,alarmtime,LONGITUDE,LATITUDE,SPEED,DIRECTION,STATUS", begin, end);
            // When no month table exists in the range, the result is a table with no rows, which
            // sum treats as nothing to add.
            if (sql.Length < 1) return new DataTable();
            List<SqlParameter> ps = new List<SqlParameter>();
            ps.Add(new SqlParameter("@begin", begin));
            ps.Add(new SqlParameter("@end", end));
            ps.Add(user());
            if (car != null) ps.Add(new SqlParameter("@car", car));
            // The union is wrapped in a subquery so that one time and car filter covers all
            // months; between includes both ends. Ordering by vehicleno, then alarmtime, is what
            // sum relies on to pair consecutive points.
            sql = "select * from (" + sql + ") h where alarmtime between @begin and @end and vehicleno in (" + CarsSql + ")"
                + (car == null ? "" : " and vehicleno=@car") + " order by vehicleno,alarmtime";
            return publicVar.mySql.GetDataTable(sql, "h", ps.ToArray());
        }

        /// <summary>
        /// 状态中的附加信息值，如 FB1T9=里程值(KM)、FB2T9=油量值(L)；没有时为 NaN
        /// </summary>
        private static double fb(DataRow dr, string id)
        {
            // STATUS items are comma-separated; the first item starting with id= is used, and a
            // non-numeric value throws.
            foreach (string s in dr["STATUS"].ToString().Split(','))
                if (s.StartsWith(id + "="))
                    return double.Parse(s.Substring(id.Length + 1));
            return double.NaN;
        }

        /// <summary>
        /// 按 key 累计每辆车相邻两点的里程（公里：两点都有里程值时取其差，否则取两点距离）、油耗（升：油量值的下降）和定位次数
        /// </summary>
        public static Dictionary<string, double[]> sum(DataTable pos, Func<DataRow, string> key)
        {
            Dictionary<string, double[]> sums = new Dictionary<string, double[]>();
            DataRow prev = null;
            foreach (DataRow dr in pos.Rows)
            {
                // Totals are grouped by key, but segments are still paired by vehicleno, so one
                // key may combine several cars.
                string k = key(dr);
                if (!sums.ContainsKey(k)) sums[k] = new double[3];
                double[] v = sums[k];
                v[2]++;
                // Only consecutive rows of the same vehicle form a segment, so each car's first
                // point adds to the count but not to distance.
                if (prev != null && prev["vehicleno"].Equals(dr["vehicleno"]))
                {
                    // If either point lacks an FB1T9 odometer value the difference is NaN and the
                    // sphere distance is used instead. For example, odometer readings of 1200.5
                    // then 1203.0 add 2.5 km.
                    double lc = fb(dr, "FB1T9") - fb(prev, "FB1T9");
                    v[0] += double.IsNaN(lc) ? km(prev, dr) : lc;
                    // Fuel is the drop in the FB2T9 level; rises such as refuelling, and NaN, are
                    // not positive and are ignored.
                    double yh = fb(prev, "FB2T9") - fb(dr, "FB2T9");
                    if (yh > 0) v[1] += yh;
                }
                prev = dr;
            }
            return sums;
        }

        private static double km(DataRow a, DataRow b)
        {
            // Haversine distance on a sphere of radius 6371 km; one degree of latitude at equal
            // longitude gives about 111.2 km.
            double r = Math.PI / 180;
            double lat1 = Convert.ToDouble(a["LATITUDE"]) * r, lat2 = Convert.ToDouble(b["LATITUDE"]) * r;
            double dlon = (Convert.ToDouble(b["LONGITUDE"]) - Convert.ToDouble(a["LONGITUDE"])) * r;
            double h = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dlon / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Sqrt(h));
        }

        /// <summary>
        /// 按列名建表
        /// </summary>
        public static DataTable table(params string[] columns)
        {
            DataTable dt = new DataTable();
            // Columns get the default string type, so added values are stored as text.
            foreach (string c in columns) dt.Columns.Add(c);
            return dt;
        }

        /// <summary>
        /// dtpBegin starts at midnight today while dtpEnd keeps the picker's default of the current
        /// time, so the default range covers today up to now.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCar = new System.Windows.Forms.Label();
            this.cmbCar = new System.Windows.Forms.ComboBox();
            this.lblBegin = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCar
            // 
            this.lblCar.AutoSize = true;
            this.lblCar.Location = new System.Drawing.Point(10, 15);
            this.lblCar.Text = "车辆：";
            // 
            // cmbCar
            // 
            this.cmbCar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCar.Location = new System.Drawing.Point(55, 11);
            this.cmbCar.Size = new System.Drawing.Size(120, 20);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(185, 15);
            this.lblBegin.Text = "开始时间：";
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(255, 11);
            this.dtpBegin.Size = new System.Drawing.Size(150, 21);
            this.dtpBegin.Value = System.DateTime.Today;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(415, 15);
            this.lblEnd.Text = "结束时间：";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(485, 11);
            this.dtpEnd.Size = new System.Drawing.Size(150, 21);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(650, 9);
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(10, 42);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(730, 380);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(10, 430);
            // 
            // TjForm
            // 
            this.ClientSize = new System.Drawing.Size(750, 450);
            this.Controls.Add(this.lblCar);
            this.Controls.Add(this.cmbCar);
            this.Controls.Add(this.lblBegin);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblMsg);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
