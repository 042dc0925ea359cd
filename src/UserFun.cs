/*
 * Shared utilities: logging user actions into tuserlog, finding the local IPv4 address, loading
 * road layer settings, checking phone number patterns, and reverse geocoding through an HTTP
 * service that returns XML.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

namespace velvaBex
{
    /// <summary>
    /// 常用函数
    /// </summary>
    class UserFun
    {
        /// <summary>
        /// 记录当前用户的操作日志
        /// </summary>
        public static bool insertlog(string text)
        {
            // The timestamp comes from the database server's getdate(), and the return value is
            // whatever runSQl1 reports.
            return publicVar.mySql.runSQl1("insert into tuserlog(Userid,actiontime,Actionstate) values(@userid,getdate(),@text)",
                new SqlParameter("@userid", publicVar.userid), new SqlParameter("@text", text));
        }

        public static string getLocalIP()
        {
            try
            {
                // Returns the first IPv4 address of the host; if there is none, or if name
                // resolution throws, it falls back to loopback.
                foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        return ip.ToString();
            }
            catch
            {
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// 读取查找道路名称所用的道路图层序号
        /// </summary>
        public static void getRoadSet()
        {
            // Calls iniFile.setVar once per key, in this order, all under the section 道路图层.
            foreach (string key in new string[] { "gs", "gd", "sd", "dl", "dl1", "dl2", "dl3", "gl" })
                iniFile.setVar("道路图层", key);
        }

        /// <summary>
        /// 固定电话：区号(3-4位，可带-)加7-8位号码
        /// </summary>
        public static bool IsTelephone(string s)
        {
            // Accepts 7 or 8 digits on their own, or after an area code of 0 plus 2–3 digits with
            // an optional hyphen, such as 010-1234567.
            return Regex.IsMatch(s, @"^(0\d{2,3}-?)?\d{7,8}$");
        }

        /// <summary>
        /// 手机号码：1开头的11位数字
        /// </summary>
        public static bool isValidateMobile(string s)
        {
            return Regex.IsMatch(s, @"^1\d{10}$");
        }

        /// <summary>
        /// 经纬度查地址：问 cfg.ini [地址解析] geoUrl 的逆地理编码服务（{0} 纬度，{1} 经度），返回其 formatted_address；查不到时返回空串
        /// </summary>
        public static string GetAddressFromLL(string lat, string lon)
        {
            try
            {
                WebClient web = new WebClient();
                web.Encoding = System.Text.Encoding.UTF8;
                XmlDocument doc = new XmlDocument();
                // The configured URL is a format string with latitude at {0} and longitude at {1}.
                // A network error, malformed XML or a bad format string all end in the
                // empty-string return.
                doc.LoadXml(web.DownloadString(string.Format(publicVar.ini.ReadInivalue("地址解析", "geoUrl"), lat, lon)));
                XmlNode address = doc.SelectSingleNode("//result/formatted_address");
                return address == null ? "" : address.InnerText;
            }
            catch
            {
                return "";
            }
        }
    }
}
