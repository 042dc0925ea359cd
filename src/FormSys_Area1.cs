/*
 * Passes a circle to FormAreaSave as "y,x,metres"; radius "1.5" km becomes "1500.00".
 */
namespace velvaBex
{
    /// <summary>
    /// 系统圆形区域：圆心经纬度、半径（公里），存为“纬度,经度,半径米”
    /// </summary>
    public class FormSys_Area1 : FormAreaSave
    {
        public FormSys_Area1(string x, string y, string radius)
            : base(y + "," + x + "," + (double.Parse(radius) * 1000.0).ToString("#0.00"), "圆形区域", true)
        {
        }
    }
}
