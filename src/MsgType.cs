/*
 * Holds fixed tables of Chinese label text and turns numeric codes carried in strings into those
 * labels. Each Get method cuts zero, one or two leading characters off its argument, parses the
 * rest as an integer and uses it as an index into one table, so each array size bounds the valid
 * codes. A failure of any kind (null input, non-numeric text or an index outside the array) is
 * caught and yields an empty string, except in GetNewType, which hands the input back. The
 * constructor fills the tables, and slots it never assigns stay null. getalarmtype goes the other
 * way, from a label to an S code.
 */
using System;

namespace velvaBex
{
    public class MsgType
    {
        /// <summary>
        /// Indexed by message-type number 0 to 38; index 38 also serves the KXX case of GetType.
        /// </summary>
        private string[] type = new string[39];

        /// <summary>
        /// Slots 36 to 44 and 48 to 98 are never assigned, so those codes return null rather than
        /// an empty string.
        /// </summary>
        private string[] subtype = new string[100];
        private string[] stateType=new string[10];
        private string[] BType = new string[10];
        /// <summary>
        /// Filled only for 0 to 22 and 99, so codes 23 to 98 give null.
        /// </summary>
        private string[] sbType = new string[100];
        private string[] videoType = new string[3];
        private string[] videoFormat = new string[5];
        private string[] videoFlag = new string[4];
        /// <summary>
        /// Only 1 to 4 and 9 are set, so GetvhlColor on 0 or on 5 to 8 yields the number followed
        /// by a bare dot.
        /// </summary>
        private string[] vhlColor = new string[10];
        private string[] warnSrc = new string[5];
        private string[] BS15 = new string[4];
        private string[] BS14 = new string[10];
        private string[] BS16 = new string[16];
        private string[] BS23 = new string[5];
        private string[] BS07 = new string[16];

        /// <summary>
        /// Substring(0) returns the whole string, so the entire argument must be a number; KXX is
        /// mapped to slot 0 before parsing. Example: "5" gives BS07[5], "12" gives null because
        /// slot 12 is never set, and "16" is out of range, throws and gives an empty string.
        /// </summary>
        public string GetBS07(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return BS07[0];
                return BS07[int.Parse(findtype.Substring(0))];
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Valid codes are 0 to 4; KXX behaves like 0.
        /// </summary>
        public string GetBS23(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return BS23[0];
                return BS23[int.Parse(findtype.Substring(0))];
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Codes 0 to 15 are in range; slot 15 is never assigned and returns null.
        /// </summary>
        public string GetBS16(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return BS16[0];
                return BS16[int.Parse(findtype.Substring(0))];
            }
            catch
            {
                return "";
            }
        }
       /// <summary>
       /// Unlike the three lookups above, KXX maps to slot 1 here and in GetBS15, not slot 0.
       /// </summary>
       public string GetBS14(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return BS14[1];
                return BS14[int.Parse(findtype.Substring(0))];
            }
            catch
            {
                return "";
            }
        }
        public string GetBS15(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return BS15[1];
                return BS15[int.Parse(findtype.Substring(0))];
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// The first character is treated as a prefix and skipped: "T22" parses "22" and returns
        /// type[22]. KXX maps to type[38], which the constructor sets to an empty string, so it
        /// looks the same as a failed lookup.
        /// </summary>
        public string GetType(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return type[38];
                return type[int.Parse(findtype.Substring(1))];
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Has no KXX case; "X07" returns subtype[7], and "X100" fails the bounds check and returns
        /// an empty string.
        /// </summary>
        public string GetSubType(string findtype)
        {
            try
            {
                return subtype[int.Parse(findtype.Substring(1))];
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Only 0 to 3 are filled; 4 to 9 return null, and 10 and above return an empty string.
        /// </summary>
        public string GetStateType(string findtype)
        {
            try
            {
                return stateType[int.Parse(findtype.Substring(1))];
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Uses the same one-character prefix rule; some labels in this table carry trailing
        /// spaces, which are returned as they are.
        /// </summary>
        public string GetBType(string findtype)
        {
            try
            {
                return BType[int.Parse(findtype.Substring(1))];
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Read by GetNewType; slots 0 to 8 hold the same labels that getalarmtype turns into S
        /// codes.
        /// </summary>
        private string[] newtype = new string[18];
        public string GetNewType(string findtype)
        {
            try
            {
                if (findtype.Equals("KXX"))
                    return newtype[0];
                return newtype[int.Parse(findtype.Substring(1))];
            }
            catch
            {
                // Returning the input here means an untranslatable code such as "S25" passes
                // through unchanged instead of becoming empty.
                return findtype;
            }
        }

        /// <summary>
        /// Reverse of GetNewType for slots 0 to 8: each label listed equals newtype[n] and becomes
        /// "S" plus two digits, so GetNewType(getalarmtype(label)) gives the label back. Other
        /// labels, including the one in slot 9, are returned unchanged, and a null argument also
        /// falls to default and comes back as null.
        /// </summary>
        public string getalarmtype(string findtype)
        {
            switch (findtype)
            {
                case "正常":
                    return "S00";
                case "紧急报警":
                    return "S01";
                case "速度报警":    //超速
                    return "S02";
                case "进区域报警":  //进区域
                    return "S03";
                case "出区域报警":  //出区域
                    return "S04";
                case "疲劳驾驶报警":   //疲劳驾驶报警
                    return "S05";
                case "偏离道路报警":   //偏离道路报警
                    return "S06";
                case "道路超速报警":   //道路超速报警
                    return "S07";
                case "断电报警":   //断电报警
                    return "S08";

                 default:
                    return findtype;

            }
        }

        public string GetwarnSrc(string findtype)
        {
            try
            {
                // int.Parse already accepts surrounding spaces, so " 2 " and "2" both give
                // warnSrc[2]. Slot 0 is unset and returns null.
                return warnSrc[int.Parse(findtype.Substring(0).Trim())];
            }
            catch
            {
                return "";
            }
        }
        public string GetvhlColor(string findtype)
        {
            try
            {
               
                // The trimmed code is kept in front of the label: "2" yields "2." followed by
                // vhlColor[2]. For an unset slot the null label adds nothing, so "5" gives "5.".
                return findtype.Substring(0).Trim()+"."+vhlColor[int.Parse(findtype.Substring(0).Trim())];
            }
            catch
            {
                return "";
            }
        }
        public string GetSBType(string findtype)
        {
            try
            {
                // Skips two characters: "AB21" parses "21" and returns sbType[21]. A one-character
                // input throws inside Substring and returns an empty string.
                return sbType[int.Parse(findtype.Substring(2).Trim())];
            }
            catch
            {
                return "";
            }
        }
        public string GetvideoType(string findtype)
        {
            try
            {
                return videoType[int.Parse(findtype.Substring(0).Trim())];
            }
            catch
            {
                return "";
            }
        }
        public string GetvideoFormat(string findtype)
        {
            try
            {
                return videoFormat[int.Parse(findtype.Substring(0).Trim())];
            }
            catch
            {
                return "";
            }
        }
        public string GetvideoFlag(string findtype)
        {
            try
            {
                return videoFlag[int.Parse(findtype.Substring(0).Trim())];
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Reads from the shared publicVar.paramsg array after dropping the first character. A
        /// failure of any kind, including that array being null, gives an empty string.
        /// </summary>
        public string GetParemas(string findtype)
        {
            try
            {
                int i = int.Parse(findtype.Substring(1).Trim());
                return publicVar.paramsg[i];
            }
            catch
            {
                return "" ;
            }
        }

        /// <summary>
        /// Codes map directly to index positions, so renumbering a line changes what existing codes
        /// display.
        /// </summary>
        public MsgType()
        {

            BS07[1] = "设定的驾驶员代码及其对应的机动车型驾驶证号码";
            BS07[2] = "记录仪的实时时钟";
            BS07[3] = "360h内的累计行驶里程数据";
            BS07[4] = "设定的车辆特征系数";
            BS07[5] = "360h内的行驶速度数据";
            BS07[6] = "存储的车辆VIN号、车牌号码、分类";
            BS07[7] = "停止前20秒的速度数据，共10次";
            BS07[8] = "最近2个日历天内的累计行驶里程";
            BS07[9] = "最近2个日历天内的行驶速度数据";
            BS07[10] = "";
            BS07[11] = "最近2个日历天内驾驶超过数据";
          
            BS23[0]="表示成功,上级平台即刻补发";
            BS23[1]="成功,上级平台择机补发";
            BS23[2]="失败,上级平台无对应申请的定位数据,";
            BS23[3]="失败,申请内容不正确";
            BS23[4]="其他原因";

            BS16[0] = "";
            BS16[1] = "超速报警";
            BS16[2] = "疲劳驾驶报警";
            BS16[3] = "紧急报警";
            BS16[4] = "进入指定区域报警";
            BS16[5] = "离开指定区域报警";
            BS16[6] = "路段堵塞报警";
            BS16[7] = "危险路段报警";
            BS16[8] = "越界报警";
            BS16[9] = "盗警";
            BS16[10] = "劫警";
            BS16[11] = "偏离路线报警";
            BS16[12] = "车辆移动报警";
            BS16[13] = "超时驾驶报警";
            BS16[14] = "其他报警";

            BS14[0] = "下级平台所属单一平台";
            BS14[1] = "当前连接的下级平台";
            BS14[2] = "下级平台所属单一业户";
            BS14[3] = "下级平台所属所有业户";
            BS14[4] = "下级平台所属所有平台";
            BS14[5] = "下级平台所属所有平台和业户";
            BS14[6] = "下级平台所属所有政府监管平台（含监控端）";
            BS14[7] = "下级平台所属所有经营性企业监控平台";
            BS14[8] = "下级平台所属所有经营性企业监控平台";
            BS14[9] = "下级平台所属所有非经营性企业监控平台";

            BS15[0] = "";
            BS15[1] = "当前连接的下级平台";
            BS15[2] = "下级平台所属单一业户";
            BS15[3] = "下级平台所属所有业户";

           //报警来源 
            warnSrc[1] = "车载终端";                 
            warnSrc[2] = "企业监控平台";
            warnSrc[3] = "政府监管平台";
            warnSrc[4] = "其它";

            vhlColor[1] = "蓝色";
            vhlColor[2] = "黄色";
             vhlColor[3] = "黑色";
            vhlColor[4] = "白色";
            vhlColor[9] = "其它";


            videoType[0] = "图像";
            videoType[1] = "音频";
            videoType[2] = "视频";

            videoFormat[0] = "jpeg";
            videoFormat[1] = "TIF";
            videoFormat[2] = "MP3";
            videoFormat[3] = "WAV";
            videoFormat[4] = "WMV";

            videoFlag[0] = "平台下发指令";
            videoFlag[1] = "定时动作";
            videoFlag[2] = "抢劫报警触发";
            videoFlag[3] = "碰撞侧翻报警触发";

            sbType[0] = "";
            sbType[1] = "车辆停运状态";
            sbType[2] = "经纬度经过保密插件加密";
            sbType[3] = "车辆油路断开";
            sbType[4] = "车辆电路断开";
            sbType[5] = "车门加锁";
            sbType[6] = "预警";
            sbType[7] = "GNSS模块发生故障";
            sbType[8] = "GNSS天线未接或被剪断";
            sbType[9] = "GNSS天线短路";
            sbType[10] = "终端主电源欠压";
            sbType[11] = "终端主电源掉电";
            sbType[12] = "终端LCD或显示器故障";
            sbType[13] = "终端TTS模块故障";
            sbType[14] = "摄像头故障";
            sbType[15] = "当天累计驾驶超时";
            sbType[16] = "进出区域";
            sbType[17] = "进出路线";
            sbType[18] = "路段行驶时间不足/过长";
            sbType[19] = "车辆VSS故障";
            sbType[20] = "车辆油量异常";
            sbType[21] = "碰撞侧翻报警";
            sbType[22] = "ACC开";
            // Slot 99 lies far past the filled range; GetSBType reaches it only when exactly 99
            // follows the two-character prefix.
            sbType[99] = "平台疲劳报警";


            subtype[0] = "正常";
            subtype[1] = "劫警";
            subtype[2] = "盗警";
            subtype[3] = "车台断电报警";
            subtype[4] = "报警器断电报警";
            subtype[5] = "出区域报警";
            subtype[6] = "偏离路线报警";
            subtype[7] = "超速报警";
            subtype[8] = "医疗求助";
            subtype[9] = "交通救援";
            subtype[10] = "误报";
            subtype[11] = "";
            subtype[12] = "未定位";
            subtype[13] = "监听";
            subtype[14] = "车台断电";//车台断电
            subtype[15] = "满载";
            subtype[16] = "空载";
            subtype[17] = "设防";
            subtype[18] = "经度负值";
            subtype[19] = "纬度负值";
            subtype[20] = "初次上电";
            subtype[21] = "低速报警";
            subtype[22] = "GPS数据连续30分钟无效";
            subtype[23] = "超载";
            subtype[24] = "开门";
            subtype[25] = "关门";
            subtype[26] = "上人";
            subtype[27] = "下人";
            subtype[28] = "点火";
            subtype[29] = "熄火";
            subtype[30] = "碰撞报警";
            subtype[31] = "通话手柄故障";
            subtype[32] = "非法位移";
            subtype[33] = "定长跟踪";
            subtype[34] = "进入GPRS状态";
            subtype[35] = "退出GPRS状态";//退出GPRS状态
            subtype[99] = "入区域报警";
            subtype[46] = "超速报警";
            subtype[47] = "超时停车";
            subtype[45] = "疲劳驾驶";

            BType[0] = "";
            BType[1] = "断油电成功   ";
            BType[2] = "取消断油电成功";
            BType[3] = "断油电失败 ";
            BType[4] = "设置号码成功";
            BType[5] = "设置号码失败";
            BType[6] = "禁止接听和拨打任何电话设置成功";
            BType[7] = "允许接听和拨打任何电话设置成功";

            type[0] = "车载返回的定位数据";
            type[1] = "登陆";
            type[2] = "脱网";
            type[3] = "车载对调度信息的应答";
            type[4] = "车载对清除报警命令的应答";
            type[5] = "车载对设置短信中心号码的确认";
            type[6] = "车载对设置固定可拔打电话的确认";
            type[7] = "车载对设置通话限制的确认";
            type[8] = "车载对设置区域报警的确认";
            type[9] = "车载对设置监听电话的确认";
            type[10] = "车载对设置监控中心号码的确认";
            type[11] = "车载对设置超速的确认";
            type[12] = "车载对设置遥控熄火命令的确认";
            type[13] = "车载对设置遥控点火命令的确认";
            type[14] = "车载对遥控设防命令的确认";
            type[15] = "车载对遥控撤防命令的确认";
            type[16] = "车载对设置自动进入省电模式的确认";
            type[17] = "车载对停止自动报位命令的确认";
            type[18] = "自动报位";
            type[19] = "自动报位失效";
            type[20] = "";
            type[21] = "定长回传";
            type[22] = "报警信息";
            type[23] = "命令格式错误";
            type[24] = "车台GSM断电，进入安全模式";
            type[25] = "车台GSM上电，进入正常工作模式";
            type[26] = "回传车辆行驶里程信息";
            type[27] = "回传抢答信息";
            type[28] = "回传ACC开关信息";
            type[29] = "车载对关机命令的确认";
            type[30] = "医疗求助";
            type[31] = "交通求助";
            type[32] = "确认信息";
            type[33] = "车载对停止数据回传的确认";
            type[34] = "";
            type[35] = "";
            type[36] = "";
            type[37] = "";
            type[38] = "";

            stateType[0] = "其它";
            stateType[1] = "暂停调用";
            stateType[2] = "站内待命";
            stateType[3] = "任务中";

            // Without this pre-fill, codes 11 to 16 would return null instead of an empty string.
            for (int i = 0; i < 18; i++)
            {
                newtype[i] = "";
            }
            newtype[0] = "正常";
            newtype[1] = "紧急报警";
            newtype[2] = "速度报警";
            newtype[3] = "进区域报警";
            newtype[4] = "出区域报警";
            newtype[5] = "疲劳驾驶报警";
            newtype[6] = "偏离道路报警";
            newtype[7] = "道路超速报警";
            newtype[8] = "断电报警";
            newtype[9] = "区域报警";
            newtype[10] = "区域速度报警";
            newtype[17] = "油量突变";

        }

    }

}
