/*
 * Builds a per-vehicle table of distance and fuel over the chosen date range. Positions are
 * fetched with no car given and grouped by vehicle number, and each group's two totals are rounded
 * to two decimals.
 */
using System.Collections.Generic;
using System.Data;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 各车行驶里程油耗统计：每辆车在时间段内的里程和油耗
    /// </summary>
    public class frmchelcyh : TjForm
    {
        public frmchelcyh()
        {
            this.Text = "各车行驶里程油耗统计";
            // The car picker is hidden because every vehicle appears as its own row.
            lblCar.Visible = cmbCar.Visible = false;
        }

        protected override DataTable query()
        {
            DataTable dt = table("车牌号", "里程(公里)", "油耗(升)");
            foreach (KeyValuePair<string, double[]> s in sum(positions(dtpBegin.Value, dtpEnd.Value, null), dr => dr["vehicleno"].ToString()))
                dt.Rows.Add(s.Key, System.Math.Round(s.Value[0], 2), System.Math.Round(s.Value[1], 2));
            return dt;
        }
    }
}
