using System.Windows.Forms;

namespace velvaBex.Forms
{
    public class FormAotoPhoto : Form
    {
        public FormAotoPhoto()
        {
        }
    }
}
