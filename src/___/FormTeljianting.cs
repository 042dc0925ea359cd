using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormTeljianting : Form
    {
        public FormTeljianting(string carcode, string sim)
        {
        }
    }
}
