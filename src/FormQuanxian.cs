using System.Windows.Forms;

namespace velvaBex
{
    public class FormQuanxian : Form
    {
        public FormQuanxian()
        {
        }
    }
}
