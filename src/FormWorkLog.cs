using System.Windows.Forms;

namespace velvaBex
{
    public class FormWorkLog : Form
    {
        public FormWorkLog()
        {
        }
    }
}
