using System.Windows.Forms;

namespace velvaBex
{
    public class Form1 : Form
    {
        public Form1()
        {
        }
    }
}
