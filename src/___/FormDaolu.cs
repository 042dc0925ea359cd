using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormDaolu : Form
    {
        public FormDaolu()
        {
        }
    }
}
