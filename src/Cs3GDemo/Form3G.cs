using System.Windows.Forms;

namespace Cs3GDemo
{
    public class Form3G : Form
    {
        public Form3G()
        {
        }

        public TextBox txtVehCode = new TextBox();
    }
}
