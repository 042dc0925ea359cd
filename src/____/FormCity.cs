/*
 * Shows tcity as a picker grid. Choosing a row writes its code and name into shared publicVar
 * fields and closes the dialog. The constructor clears both fields first, so closing without a
 * choice leaves them empty.
 */
using System.Data;

namespace velvaBex.信息管理
{
    /// <summary>
    /// 选择车籍地：选中的名称和代码放在 publicVar.CAreaName、CAreaCode
    /// </summary>
    public class FormCity : GridForm
    {
        public FormCity()
        {
            init("车籍地", "tcity", "citycode:代码,cityname:名称", "order by citycode");
            picker();
            publicVar.CAreaCode = publicVar.CAreaName = "";
        }

        internal override void edit()
        {
            save();
        }

        internal override void save()
        {
            DataRow r = current();
            if (r == null) return;
            // Columns follow the order given to init, so index 0 is citycode and index 1 is
            // cityname.
            publicVar.CAreaCode = r[0].ToString();
            publicVar.CAreaName = r[1].ToString();
            Close();
        }
    }
}
