/*
 * Maps a travel direction to a vehicle icon file name, as a number plus .bmp or .gif.
 */
namespace velvaBex.Class
{
    /// <summary>
    /// 按行驶方向取车辆图标的文件名：北 1、东北 2 …… 西北 8
    /// </summary>
    public class SymbleName
    {
        private static readonly string[] directions = { "北", "东北", "东", "东南", "南", "西南", "西", "西北" };

        private int index(string fangxing)
        {
            int i = System.Array.IndexOf(directions, fangxing == null ? "" : fangxing.Trim());
            // A null, blank or unknown direction gives 1, the 北 icon; e.g. " 东 " trims to index 2,
            // so 3.bmp.
            return i < 0 ? 1 : i + 1;
        }

        public string GetSymbleName(string fangxing)
        {
            return index(fangxing) + ".bmp";
        }

        public string GetSymbleNamegif(string fangxing)
        {
            return index(fangxing) + ".gif";
        }
    }
}
