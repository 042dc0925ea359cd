using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormjtbUp : Form
    {
        public FormjtbUp(string carcode, string sim)
        {
        }
    }
}
