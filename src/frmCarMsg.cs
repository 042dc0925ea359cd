/*
 * Runs on form load through btnQuery_Click, with the vehicle and date pickers hidden. For each SIM
 * in carCode it looks up the matching vehicle among those the user may see. It then reads that
 * vehicle's positions from day 1 of the month two months back up to now, and shows the last
 * returned row as the final fix.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using velvaBex.查询统计;

namespace velvaBex
{
    /// <summary>
    /// 查询车辆信息：carCode 中各 SIM 卡号的车辆资料及最后位置（本月和前两个月的定位）
    /// </summary>
    public class frmCarMsg : TjForm
    {
        /// <summary>
        /// Filled by the caller before the form loads; each element is turned into text with
        /// ToString and used as a SIM number.
        /// </summary>
        public System.Collections.ArrayList carCode = new System.Collections.ArrayList();

        public frmCarMsg()
        {
            this.Text = "查询车辆信息";
            lblCar.Visible = cmbCar.Visible = lblBegin.Visible = dtpBegin.Visible = lblEnd.Visible = dtpEnd.Visible = btnQuery.Visible = false;
            dataGridView1.Top = 10;
            this.Load += new EventHandler(btnQuery_Click);
        }

        protected override DataTable query()
        {
            DataTable dt = table("车牌号", "SIM卡号", "单位", "车辆类型", "车牌颜色", "车主", "车主电话", "最后定位时间", "经度", "纬度", "速度");
            DateTime now = DateTime.Now;
            foreach (object sim in carCode)
            {
                DataTable car = publicVar.mySql.GetDataTable("select * from tcars where SIM=@sim and carcode in (" + CarsSql + ")", "car", new SqlParameter("@sim", sim.ToString()), user());
                // A SIM with no visible vehicle is skipped, so the result can have fewer rows than
                // carCode; if a SIM matches several cars, only the first row is used.
                if (car == null || car.Rows.Count < 1) continue;
                DataRow c = car.Rows[0];
                // Example: if now falls in month 5, day 1 of month 5 minus two months gives day 1
                // of month 3 as the start.
                DataTable pos = positions(new DateTime(now.Year, now.Month, 1).AddMonths(-2), now, c["carcode"].ToString());
                object[] last = { "", "", "", "" };
                // With no position rows the last four columns stay empty strings.
                if (pos.Rows.Count > 0)
                {
                    DataRow p = pos.Rows[pos.Rows.Count - 1];
                    last = new object[] { Convert.ToDateTime(p["alarmtime"]).ToString("yyyy-MM-dd HH:mm:ss"), p["LONGITUDE"], p["LATITUDE"], p["SPEED"] };
                }
                // The vehicle colour code is turned into display text through MsgType.GetvhlColor
                // before it is added.
                dt.Rows.Add(c["carcode"], c["SIM"], c["unitname"], c["CARTYPE"], new MsgType().GetvhlColor(c["vehColor"].ToString()), c["Owers_Name"], c["Owers_Tel"], last[0], last[1], last[2], last[3]);
            }
            return dt;
        }
    }
}
