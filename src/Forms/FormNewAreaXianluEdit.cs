using System.Windows.Forms;

namespace velvaBex.Forms
{
    public class FormNewAreaXianluEdit : Form
    {
        public FormNewAreaXianluEdit(string carcode, string sim)
        {
        }
    }
}
