using System.Windows.Forms;

namespace velvaBex.查询统计
{
    public class FormAlarm : Form
    {
        public FormAlarm()
        {
        }
    }
}
