/*
 * Keeps one lazily created instance of this map subclass; the new getFrom hides map.getFrom, so
 * callers of mapjk.getFrom get the tracking map instead of the main one.
 */
namespace velvaBex
{
    /// <summary>
    /// 跟踪监控用的地图（tabPage2），与主地图同样的窗体
    /// </summary>
    public class mapjk : map
    {
        private static mapjk fmapjk;

        public static new mapjk getFrom()
        {
            if (fmapjk == null)
                fmapjk = new mapjk();
            return fmapjk;
        }
    }
}
