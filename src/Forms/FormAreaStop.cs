using System.Windows.Forms;

namespace velvaBex.Forms
{
    public class FormAreaStop : Form
    {
        public FormAreaStop()
        {
        }
    }
}
