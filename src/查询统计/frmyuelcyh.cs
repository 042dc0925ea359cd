/*
 * Builds a per-day table of distance and fuel for one chosen car over one calendar month.
 * Positions are grouped by the date part of their alarm time, and each day's two totals are
 * rounded to two decimals.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 月单车日行驶里程油耗统计：一辆车一个月内每天的里程和油耗
    /// </summary>
    public class frmyuelcyh : TjForm
    {
        public frmyuelcyh()
        {
            this.Text = "月单车日行驶里程油耗统计";
            loadCars(false);
            // Only the year and month are shown, because query discards the day and always starts
            // at the first of the month.
            dtpBegin.CustomFormat = "yyyy-MM";
            lblEnd.Visible = dtpEnd.Visible = false;
            lblBegin.Text = "月份：";
        }

        protected override DataTable query()
        {
            DataTable dt = table("日期", "里程(公里)", "油耗(升)");
            // For a 30-day month this gives the 1st at 00:00:00, and the end becomes the 30th at
            // 23:59:59.
            DateTime m = new DateTime(dtpBegin.Value.Year, dtpBegin.Value.Month, 1);
            foreach (KeyValuePair<string, double[]> s in sum(positions(m, m.AddMonths(1).AddSeconds(-1), cmbCar.Text), dr => Convert.ToDateTime(dr["alarmtime"]).ToString("yyyy-MM-dd")))
                dt.Rows.Add(s.Key, Math.Round(s.Value[0], 2), Math.Round(s.Value[1], 2));
            return dt;
        }
    }
}
