using System.Windows.Forms;

namespace velvaBex.Forms
{
    public class FormShowText : Form
    {
        public FormShowText()
        {
        }
    }
}
