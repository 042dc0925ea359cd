/*
 * Finds alarms by scanning stored position records in the chosen period. Each row's STATUS codes
 * are translated, and only names containing 警 are kept. The output has one row per position that
 * has at least one such name.
 */
using System;
using System.Data;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 终端报警信息查询：一辆车或全部车辆在时间段内的报警（与定位一起存的状态中含“警”的项）
    /// </summary>
    public class FormAlarm : TjForm
    {
        private MsgType mt = new MsgType();

        public FormAlarm()
        {
            this.Text = "终端报警信息查询";
            loadCars(true);
        }

        protected override DataTable query()
        {
            DataTable dt = table("车牌号", "报警时间", "报警类型", "经度", "纬度", "速度");
            foreach (DataRow dr in positions(dtpBegin.Value, dtpEnd.Value, car()).Rows)
            {
                string alarm = "";
                foreach (string s in dr["STATUS"].ToString().Split(','))
                {
                    // Codes without a leading S get an empty name and so never count as alarms
                    // here.
                    string name = s.StartsWith("SB") ? mt.GetSBType(s) : s.StartsWith("S") ? mt.GetSubType(s) : "";
                    if (name.IndexOf("警") > -1) alarm += name + " ";
                }
                if (alarm.Length > 0)
                    dt.Rows.Add(dr["vehicleno"], Convert.ToDateTime(dr["alarmtime"]).ToString("yyyy-MM-dd HH:mm:ss"), alarm.Trim(), dr["LONGITUDE"], dr["LATITUDE"], dr["SPEED"]);
            }
            return dt;
        }
    }
}
