using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormSysArea_Send : Form
    {
        public FormSysArea_Send()
        {
        }

        public FormSysArea_Send(string carcode, string sim)
        {
        }
    }
}
