namespace velvaBex.交通部
{
    /// <summary>
    /// 平台路线报警 / 删除平台线路报警：与平台区域报警同一窗口，线路存为 tplatarea 中 areamode 为“线路”的行
    /// </summary>
    public class FormXLsend : FormSysArea_Send
    {
        public FormXLsend() : this("", "")
        {
        }

        public FormXLsend(string carcode, string sim) : base("平台路线报警", carcode, sim, new string[] { "线路" }, new string[] { "偏离路线报警", "路段超速报警" })
        {
        }
    }
}
