using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormDuBan : Form
    {
        public FormDuBan(string alarmid, string tableName)
        {
        }
    }
}
