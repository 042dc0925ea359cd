/*
 * Shared helpers for the terminal command dialogs. Empty checks a required field, Send sends a
 * command to each comma-separated SIM and logs it once, and SetArea records an area row per SIM
 * before sending BM21.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 终端命令对话框共用：必填项检查，逐个 SIM 下发 *HQ,sim,code,fields,#，记录日志并提示
    /// </summary>
    class TermCmd
    {
        public static bool Empty(string text, string name)
        {
            // Whitespace-only text counts as empty; a true result means the prompt was shown and
            // the caller should stop.
            if (text.Trim().Length > 0) return false;
            MessageBox.Show("请输入" + name, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        public static void Send(string sim, string code, string fields, string name, string carcode)
        {
            // "1001, 1002" yields "*HQ,1001,code,fields,#" and "*HQ,1002,code,fields,#", while the
            // log entry and the prompt below happen once per call.
            foreach (string s in sim.Split(','))
                userSock.getUserSock().mysendb("*HQ," + s.Trim() + "," + code + "," + fields + ",#");
            UserFun.insertlog(name + "|操作车辆：" + carcode);
            MessageBox.Show(name + "命令已下发", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// tcararea 的 areamode，下标即 BM21/BM22 的区域种类
        /// </summary>
        public static readonly string[] AreaModes = { "圆形区域", "矩形区域", "多边形区域", "线路" };

        /// <summary>
        /// 终端区域或线路：每个 SIM 记一行 tcararea，并发送 BM21
        /// </summary>
        public static void SetArea(string sim, string carcode, int kind, string name, string text)
        {
            // kind must be 0–3 to index AreaModes. For example, kind 0, name "A" and text "x"
            // store 圆形区域 and send the fields "0,A,(x)".
            foreach (string s in sim.Split(','))
                publicVar.mySql.runSQl1("insert into tcararea(simm,areaname,areamode,areatext) values(@simm,@name,@mode,@text)",
                    new SqlParameter("@simm", s.Trim()), new SqlParameter("@name", name), new SqlParameter("@mode", AreaModes[kind]), new SqlParameter("@text", text));
            Send(sim, "BM21", kind + "," + name + ",(" + text + ")", kind == 3 ? "线路设置" : "区域设置", carcode);
        }
    }
}
