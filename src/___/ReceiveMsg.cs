/*
 * Holds one vehicle's latest received position and status as public fields. Every string starts as
 * an empty string, so readers need no null checks. Numeric-looking values such as speed, height,
 * lon and lat are kept as text, and speed starts as "0".
 */
using System;

namespace velvaBex.交通部
{
    /// <summary>
    /// 一辆车最近收到的定位与状态信息
    /// </summary>
    public class ReceiveMsg
    {
        public string simm = "";
        public string carcode = "";
        public string showcarcode = "";
        public string groupname = "";
        public string inserDate = "";
        public string updatetime = "";
        public int msgnum = 0;
        public int timeSpn = 0;
        public string vehColor = "";
        public string type = "";
        public string xingshi = "";
        public string weizhi = "";
        /// <summary>
        /// weizhitime is the only DateTime field and has no initializer, so until it is set it
        /// holds DateTime.MinValue.
        /// </summary>
        public DateTime weizhitime;
        public string fangxing = "";
        public string speed = "0";
        public string height = "";
        public string lon = "";
        public string lat = "";
        public string state = "";
        public string fujia = "";
        public string alarmState = "";
        public bool outlineFlag = false;
        public bool googlemap = false;
        public bool check = false;
        public bool TreeNodeCheck = false;
    }
}
