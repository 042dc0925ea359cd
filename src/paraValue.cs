/*
 * Label tables for terminal parameter IDs and alarm-flag names, looked up by codes that carry a
 * one-character prefix, plus on/off text for numeric switch values.
 */
using System;

namespace velvaBex
{
    public class paraValue
    {
        private string[] paraId = new string[5];
        private string[] paraValueN = new string[24];//报警标志
       
        public paraValue()
        {
            paraId[0] = "报警屏蔽字";
            paraId[1] = "报警发送文本SMS开关";
            paraId[2] = "报警拍摄开关";
            paraId[3] = "报警拍摄存储标志";
            paraId[4] = "关键标志";

            paraValueN[0] = "紧急报警";
            paraValueN[1] = "超速报警";
            paraValueN[2] = "疲劳驾驶";
            paraValueN[3] = "预警";
            paraValueN[4] = "GNSS模块发生故障";
            paraValueN[5] = "GNSS天线未接或被剪断";
            paraValueN[6] = "GNSS天线短路";
            paraValueN[7] = "终端主电源欠压";
            paraValueN[8] = "终端主电源掉电";
            paraValueN[9] = "终端LCD或显示器故障";
            paraValueN[10] = "TTS模块故障";
            paraValueN[11] = "摄像头故障";
            paraValueN[12] = "当天累计驾驶超时";
            paraValueN[13] = "超时停车";
            paraValueN[14] = "进出区域";
            paraValueN[15] = "进出路线";
            paraValueN[16] = "路段行驶时间不足/过长";
            paraValueN[17] = "路线偏离报警";
            paraValueN[18] = "车辆VSS故障";
            paraValueN[19] = "车辆油量异常";
            paraValueN[20] = "车辆被盗";
            paraValueN[21] = "车辆非法点火";
            paraValueN[22] = "车辆非法位移";
            paraValueN[23] = "碰撞侧翻报警";
        }

        /// <summary>
        /// Drops the first character and parses the rest: "B17" gives paraValueN[17]. "B24", a
        /// non-number or null all give an empty string.
        /// </summary>
        public string GetparaValueN(string findtype)
        {
            try
            {
                int i = int.Parse(findtype.Substring(1).Trim());
                return paraValueN[i];
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same rule as above over the five entries, so valid codes end in 0 to 4.
        /// </summary>
        public string Getparaid(string findtype)
        {
            try
            {
                int i = int.Parse(findtype.Substring(1).Trim());
                return paraId[i];
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Any value above zero is on: "1" and "0.5" give 开, while "0", "-1" and text that does not
        /// parse as a number all give 关.
        /// </summary>
        public string YesOrNo(string find)
        {
            try
            {
                if (double.Parse(find) > 0)
                {
                    return "开";
                }else
                {
                     return "关";
                }
               
            }
            catch
            {
                return "关";
            }
        }
    }

}
