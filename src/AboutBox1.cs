using System.Windows.Forms;

namespace velvaBex
{
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
        }
    }
}
