using System.Windows.Forms;

namespace velvaBex
{
    public class FormGetPhoto : Form
    {
        public FormGetPhoto(string carcode, string sim)
        {
        }
    }
}
