using System.Windows.Forms;

namespace velvaBex
{
    public class FormListView : Form
    {
        public FormListView(string carcode, string sim)
        {
        }
    }
}
