using System.Windows.Forms;

namespace velvaBex
{
    public class FormSys_Area2 : Form
    {
        public FormSys_Area2(double minX, double maxY, double maxX, double minY)
        {
        }
    }
}
