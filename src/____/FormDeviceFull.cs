using System.Windows.Forms;

namespace velvaBex.信息管理
{
    public class FormDeviceFull : Form
    {
        public FormDeviceFull()
        {
        }
    }
}
