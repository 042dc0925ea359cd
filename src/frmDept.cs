using System.Windows.Forms;

namespace velvaBex
{
    public class frmDept : Form
    {
        public frmDept()
        {
        }
    }
}
