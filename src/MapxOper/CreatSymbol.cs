/*
 * Adds features to the "templayer" layer and keeps the newest one in feature. It can add a named
 * point from text coordinates, an open line or a closed named region from a Points collection, or
 * a circle drawn as a 36-vertex polygon. Every constructor gets the layer through layer(), and all
 * except the circle then set the colour by colour name.
 */
using System.Drawing;
using AxMapXLib;
using MapXLib;

namespace MapxOper
{
    /// <summary>
    /// 在车辆图层 templayer 上画点（车辆、标注）、线路和区域
    /// </summary>
    public class CreatSymbol
    {
        public Feature feature;

        private static Layer layer(AxMap map)
        {
            return map.Layers.Item("templayer");
        }

        /// <summary>
        /// 在经纬度处画名为 name 的点，文字颜色 txtcolor
        /// </summary>
        public CreatSymbol(AxMap map, string lon, string lat, string name, string txtcolor, string iconPath, int icosize, bool labelvisible, decimal labelsize)
        {
            // double.Parse throws on text that is not a number, so no feature is added in that
            // case.
            feature = layer(map).AddFeature(name, double.Parse(lon), double.Parse(lat));
            feature.Color = Color.FromName(txtcolor);
        }

        /// <summary>
        /// 线路
        /// </summary>
        public CreatSymbol(AxMap map, Points points, string color)
        {
            feature = layer(map).AddFeature("", points, false);
            feature.Color = Color.FromName(color);
        }

        /// <summary>
        /// 名为 name 的多边形区域
        /// </summary>
        public CreatSymbol(AxMap map, Points points, string color, string name)
        {
            feature = layer(map).AddFeature(name, points, true);
            feature.Color = Color.FromName(color);
        }

        public CreatSymbol(AxMap map, Points points, string color, int alpha)
            : this(map, points, color, "区域")
        {
        }

        /// <summary>
        /// 以 center 为圆心、radius 公里为半径的圆形区域，画成 36 边形
        /// </summary>
        public CreatSymbol(AxMap map, MapXLib.Point center, double radius, string name)
        {
            Points points = new Points();
            // Converts kilometres to degrees, where one degree of latitude is 6371·π/180 ≈ 111.19
            // km. A radius of 10 gives dy ≈ 0.0899°, and dx is stretched by 1/cos(latitude),
            // giving ≈ 0.1799° at latitude 60°. The vertices then follow at 10° steps.
            double dy = radius / (6371.0 * System.Math.PI / 180);
            double dx = dy / System.Math.Cos(center.Y * System.Math.PI / 180);
            for (int i = 0; i < 36; i++)
                points.AddXY(center.X + dx * System.Math.Cos(i * System.Math.PI / 18), center.Y + dy * System.Math.Sin(i * System.Math.PI / 18));
            feature = layer(map).AddFeature(name, points, true);
        }
    }
}
