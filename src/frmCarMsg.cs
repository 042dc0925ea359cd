using System.Windows.Forms;

namespace velvaBex
{
    public class frmCarMsg : Form
    {
        public frmCarMsg()
        {
        }

        public System.Collections.ArrayList carCode = new System.Collections.ArrayList();
    }
}
