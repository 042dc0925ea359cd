/*
 * Removes or moves a named feature on the map layer "templayer", and reports through MoveFeature1
 * whether that took effect. The three-argument constructor removes the feature, and the
 * six-argument one moves an existing feature.
 */
using AxMapXLib;
using MapXLib;

namespace MapxOper
{
    /// <summary>
    /// 删除或移动车辆图层 templayer 上名为 name 的图元
    /// </summary>
    public class ClearSymbol
    {
        /// <summary>
        /// 删除时：操作完成；移动时：已有同名图元并已移到新位置
        /// </summary>
        public bool MoveFeature1 = false;

        public ClearSymbol(AxMap map, string name, bool refresh)
        {
            map.Layers.Item("templayer").RemoveFeature(name);
            MoveFeature1 = true;
        }

        public ClearSymbol(AxMap map, string name, double lon, double lat, string iconPath, bool refresh)
        {
            try
            {
                // If FindFeature returns null, MoveFeature1 stays false; any exception from the
                // lookup or the move is swallowed with the same result.
                Feature feature = map.Layers.Item("templayer").FindFeature(name);
                if (feature != null)
                {
                    feature.MoveTo(lon, lat);
                    MoveFeature1 = true;
                }
            }
            catch
            {
            }
        }
    }
}
