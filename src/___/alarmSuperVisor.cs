/*
 * Carries one alarm supervision request as public string fields, each defaulting to an empty
 * string; nothing here parses or checks the values, including the time fields.
 */
namespace velvaBex.交通部
{
    /// <summary>
    /// 上级平台下发的报警督办
    /// </summary>
    public class alarmSuperVisor
    {
        public string alarmId = "";
        public string vhlNo = "";
        public string vhlColor = "";
        public string warnSrc = "";
        public string warnType = "";
        public string warnTime = "";
        public string supervisionLevel = "";
        public string superVisor = "";
        public string superVisiorTel = "";
        public string superVisorEmail = "";
        public string superVisorFinishedTime = "";
    }
}
