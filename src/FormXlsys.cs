/*
 * Hands route points to FormAreaSave through yx with the full points.Count.
 */
namespace velvaBex
{
    /// <summary>
    /// 系统线路，存为各点“纬度,经度”
    /// </summary>
    public class FormXlsys : FormAreaSave
    {
        public FormXlsys(MapXLib.Points points)
            : base(yx(points, points.Count), "线路", true)
        {
        }
    }
}
