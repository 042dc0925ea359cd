using System.Windows.Forms;

namespace velvaBex.信息管理
{
    public class FormCity : Form
    {
        public FormCity()
        {
        }
    }
}
