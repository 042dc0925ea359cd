/*
 * Offers a picker over devices whose relecar is null or empty. Both edit and save copy the
 * selected GPS number into publicVar.chooseDevice and close the dialog. The constructor clears
 * that field first, and save returns without closing when no row is selected.
 */
using System.Data;

namespace velvaBex.信息管理
{
    /// <summary>
    /// 选择未关联车辆的终端设备：GPS编号放在 publicVar.chooseDevice
    /// </summary>
    public class FormDeviceShow : GridForm
    {
        public FormDeviceShow()
        {
            init("选择终端设备", "TDeviceMsg", "gpsno:GPS编号,relecar:关联车辆", "where relecar is null or relecar='' order by gpsno");
            picker();
            publicVar.chooseDevice = "";
        }

        internal override void edit()
        {
            save();
        }

        internal override void save()
        {
            DataRow r = current();
            if (r == null) return;
            publicVar.chooseDevice = r[0].ToString();
            Close();
        }
    }
}
