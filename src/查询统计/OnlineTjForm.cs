/*
 * Online rate per unit over the chosen period: a car counts as online if it has any position
 * record in that period.
 */
using System.Collections.Generic;
using System.Data;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 车辆上线率统计：每个单位在时间段内有定位的车辆数占车辆总数的比例
    /// </summary>
    public class OnlineTjForm : TjForm
    {
        public OnlineTjForm()
        {
            this.Text = "车辆上线率统计";
            lblCar.Visible = cmbCar.Visible = false;
        }

        protected override DataTable query()
        {
            DataTable dt = table("单位", "车辆总数", "上线车辆数", "上线率");
            Dictionary<string, double[]> online = sum(positions(dtpBegin.Value, dtpEnd.Value, null), dr => dr["vehicleno"].ToString());
            // With no positions at all the table stays empty rather than listing every unit at 0%.
            if (online.Count < 1) return dt;
            Dictionary<string, int[]> units = new Dictionary<string, int[]>();
            foreach (DataRow dr in cars().Rows)
            {
                string unit = dr["unitname"].ToString();
                if (!units.ContainsKey(unit)) units[unit] = new int[2];
                units[unit][0]++;
                // positions already limits vehicleno to carcode values, so probing online with
                // carcode finds the same cars.
                if (online.ContainsKey(dr["carcode"].ToString())) units[unit][1]++;
            }
            foreach (KeyValuePair<string, int[]> u in units)
                dt.Rows.Add(u.Key, u.Value[0], u.Value[1], (100.0 * u.Value[1] / u.Value[0]).ToString("0.00") + "%");
            return dt;
        }
    }
}
