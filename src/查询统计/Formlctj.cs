/*
 * Per-car mileage and position count for the chosen period, using TjForm.sum keyed by vehicleno.
 */
using System.Collections.Generic;
using System.Data;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 车辆里程统计：每辆车在时间段内的行驶里程和定位次数
    /// </summary>
    public class Formlctj : TjForm
    {
        public Formlctj()
        {
            this.Text = "车辆里程统计";
            loadCars(true);
        }

        protected override DataTable query()
        {
            DataTable dt = table("车牌号", "里程(公里)", "定位次数");
            foreach (KeyValuePair<string, double[]> s in sum(positions(dtpBegin.Value, dtpEnd.Value, car()), dr => dr["vehicleno"].ToString()))
                dt.Rows.Add(s.Key, System.Math.Round(s.Value[0], 2), s.Value[2]);
            return dt;
        }
    }
}
