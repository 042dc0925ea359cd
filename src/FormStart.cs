using System.Windows.Forms;

namespace velvaBex
{
    public class FormStart : Form
    {
        public FormStart()
        {
        }

        public Label note = new Label();
    }
}
