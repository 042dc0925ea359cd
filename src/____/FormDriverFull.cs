/*
 * Lists tdrivers sorted by id and relies entirely on GridForm for display and editing.
 */
namespace velvaBex.信息管理
{
    /// <summary>
    /// 司机信息管理
    /// </summary>
    public class FormDriverFull : GridForm
    {
        public FormDriverFull()
        {
            init("司机信息管理", "tdrivers", "id:编号,drivername:姓名,tel:电话,driverno:驾驶证号,carcode:车牌号", "order by id");
        }
    }
}
