using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormquestionSeq : Form
    {
        public FormquestionSeq(string carcode, string sim)
        {
        }
    }
}
