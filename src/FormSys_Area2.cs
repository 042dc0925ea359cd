/*
 * Passes a rectangle to FormAreaSave ordered maxY,minX,minY,maxX, each double in default string
 * form.
 */
namespace velvaBex
{
    /// <summary>
    /// 系统矩形区域，存为“上,左,下,右”
    /// </summary>
    public class FormSys_Area2 : FormAreaSave
    {
        public FormSys_Area2(double minX, double maxY, double maxX, double minY)
            : base(maxY + "," + minX + "," + minY + "," + maxX, "矩形区域", true)
        {
        }
    }
}
