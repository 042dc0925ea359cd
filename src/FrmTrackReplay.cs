using System.Windows.Forms;

namespace velvaBex
{
    public class FrmTrackReplay : Form
    {
        public FrmTrackReplay()
        {
        }

        public ComboBox comboBox1 = new ComboBox();
        public string simm = "";
    }
}
