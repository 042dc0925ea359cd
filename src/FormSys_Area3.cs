/*
 * Hands the polygon points to FormAreaSave through yx, passing points.Count - 1.
 */
namespace velvaBex
{
    /// <summary>
    /// 系统多边形区域：map 传来的点已闭合（末点即首点），存为各顶点“纬度,经度”，末点不重复
    /// </summary>
    public class FormSys_Area3 : FormAreaSave
    {
        public FormSys_Area3(MapXLib.Points points)
            : base(yx(points, points.Count - 1), "多边形区域", true)
        {
        }
    }
}
