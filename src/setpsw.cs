using System.Windows.Forms;

namespace velvaBex
{
    public class setpsw : Form
    {
        public setpsw()
        {
        }
    }
}
