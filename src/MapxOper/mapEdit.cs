using AxMapXLib;

namespace MapxOper
{
    /// <summary>
    /// 打开地图
    /// </summary>
    public class mapEdit
    {
        private AxMap map;

        public mapEdit(AxMap map)
        {
            this.map = map;
        }

        /// <summary>
        /// 加载 gst 地图集，并在第 1 层放置车辆图层 templayer
        /// </summary>
        public void openMap(string gstPath, bool mapxhlp)
        {
            if (System.IO.File.Exists(gstPath))
                map.Geoset = gstPath;
            velvaBex.map.getFrom().initMap(map);
        }
    }
}
