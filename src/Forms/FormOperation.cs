using System.Windows.Forms;

namespace velvaBex.Forms
{
    public class FormOperation : Form
    {
        public FormOperation(string carcode, string sim)
        {
        }
    }
}
