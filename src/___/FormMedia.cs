using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormMedia : Form
    {
        public FormMedia(string carcode, string sim)
        {
        }
    }
}
