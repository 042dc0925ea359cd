using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormDataDown : Form
    {
        public FormDataDown(string carcode, string sim)
        {
        }
    }
}
