using System.Windows.Forms;

namespace velvaBex
{
    public class FormSys_Area1 : Form
    {
        public FormSys_Area1(string x, string y, string radius)
        {
        }
    }
}
