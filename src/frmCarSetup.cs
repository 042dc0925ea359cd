using System.Windows.Forms;

namespace velvaBex
{
    public class frmCarSetup : Form
    {
        public frmCarSetup()
        {
        }
    }
}
