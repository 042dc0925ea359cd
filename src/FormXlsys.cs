using System.Windows.Forms;

namespace velvaBex
{
    public class FormXlsys : Form
    {
        public FormXlsys(MapXLib.Points points)
        {
        }
    }
}
