using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormXLsend : Form
    {
        public FormXLsend()
        {
        }

        public FormXLsend(string carcode, string sim)
        {
        }
    }
}
