/*
 * Shows the stored terminal parameters of one car, with their names joined from paramsg, ordered
 * by report time and then parameter ID. The time pickers are hidden because the query uses no
 * dates.
 */
using System.Data;
using System.Data.SqlClient;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 终端查询设置-数据库查询：平台存下的车辆终端参数（终端对 BM20 查询的应答，tcarset）
    /// </summary>
    public class CarSet : TjForm
    {
        public CarSet()
        {
            this.Text = "终端查询设置";
            loadCars(false);
            lblBegin.Visible = dtpBegin.Visible = lblEnd.Visible = dtpEnd.Visible = false;
        }

        protected override DataTable query()
        {
            // Because the car must also appear in CarsSql, a car not assigned to the login user
            // returns no rows.
            return publicVar.mySql.GetDataTable("select s.paraid as 参数编号,p.paraname as 参数名称,s.paravalue as 参数值,s.settime as 上报时间 from tcarset s left join paramsg p on p.paraid=s.paraid"
                + " where s.sim in (select sim from tcars where carcode=@car and carcode in (" + CarsSql + ")) order by s.settime,s.paraid", "set", new SqlParameter("@car", cmbCar.Text), user());
        }
    }
}
