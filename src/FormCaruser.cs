using System.Windows.Forms;

namespace velvaBex
{
    public class FormCaruser : Form
    {
        public FormCaruser()
        {
        }
    }
}
