using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormSound : Form
    {
        public FormSound(string carcode, string sim)
        {
        }
    }
}
