/*
 * Lists the vehicles marked online (status 1) in TVhlStatus, limited to the cars in CarsSql. Each
 * row adds the last position message kept in publicVar.ReceiveInfo under that vehicle's plate.
 */
using System.Data;
using velvaBex.交通部;

namespace velvaBex.查询统计
{
    /// <summary>
    /// 在线车辆：TVhlStatus 中在线的本用户车辆，及收到的最后位置（publicVar.ReceiveInfo）
    /// </summary>
    public class onLineMsgFrom : TjForm
    {
        public onLineMsgFrom()
        {
            this.Text = "在线车辆";
            lblCar.Visible = cmbCar.Visible = lblBegin.Visible = dtpBegin.Visible = lblEnd.Visible = dtpEnd.Visible = false;
            // The Refresh button takes the place of the hidden car label.
            btnQuery.Location = lblCar.Location;
            btnQuery.Text = "刷新";
            // The list is filled once when the form opens, without waiting for a click.
            btnQuery_Click(null, null);
        }

        protected override DataTable query()
        {
            DataTable dt = table("车牌号", "SIM卡号", "单位", "最后定位时间", "经度", "纬度", "速度", "状态");
            DataTable on = publicVar.mySql.GetDataTable("select t.carcode,t.sim,t.unitname from tcars t,TVhlStatus v where v.vehicleno=t.carcode and v.status=1 and t.carcode in (" + CarsSql + ") order by t.carcode", "on", user());
            foreach (DataRow dr in on.Rows)
            {
                ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[dr["carcode"].ToString()];
                // An online vehicle with no stored message still gets a row, with the default
                // values of an empty ReceiveMsg.
                if (rec == null) rec = new ReceiveMsg();
                dt.Rows.Add(dr["carcode"], dr["sim"], dr["unitname"], rec.updatetime, rec.lon, rec.lat, rec.speed, rec.state);
            }
            return dt;
        }
    }
}
