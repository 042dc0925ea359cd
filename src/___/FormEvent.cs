using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormEvent : Form
    {
        public FormEvent(string carcode, string sim)
        {
        }
    }
}
