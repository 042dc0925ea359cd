using System.Windows.Forms;

namespace velvaBex
{
    public class FormPosition : Form
    {
        public FormPosition()
        {
        }

        private static FormPosition frm;

        public static FormPosition getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormPosition();
            return frm;
        }

        public ToolStrip toolStrip1 = new ToolStrip();
        public ToolStripTextBox toolLvkeytext = new ToolStripTextBox(), toolstripFindcar = new ToolStripTextBox();
        public PictureBox pictureBox1 = new PictureBox();
        public Label label1 = new Label();

        public string retuanCarmsg(string carcode)
        {
            return "";
        }

        public string retuanAlarm_Carmsg(string carcode)
        {
            return "";
        }

        public string getAreaName(string lon, string lat)
        {
            return "";
        }
    }
}
