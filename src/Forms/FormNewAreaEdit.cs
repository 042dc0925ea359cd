using System.Windows.Forms;

namespace velvaBex.Forms
{
    public class FormNewAreaEdit : Form
    {
        public FormNewAreaEdit()
        {
        }

        public FormNewAreaEdit(string carcode, string sim)
        {
        }
    }
}
