/*
 * Lists TDeviceMsg sorted by GPS number and relies entirely on GridForm for display and editing.
 */
namespace velvaBex.信息管理
{
    /// <summary>
    /// 终端设备管理
    /// </summary>
    public class FormDeviceFull : GridForm
    {
        public FormDeviceFull()
        {
            init("终端设备管理", "TDeviceMsg", "gpsno:GPS编号,relecar:关联车辆,useflag:使用标志", "order by gpsno");
        }
    }
}
