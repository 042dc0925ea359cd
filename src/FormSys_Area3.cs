using System.Windows.Forms;

namespace velvaBex
{
    public class FormSys_Area3 : Form
    {
        public FormSys_Area3(MapXLib.Points points)
        {
        }
    }
}
