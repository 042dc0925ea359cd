using System.Windows.Forms;

namespace velvaBex
{
    public class frmSeachMap : Form
    {
        public frmSeachMap()
        {
        }

        private static frmSeachMap frm;

        public static frmSeachMap getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new frmSeachMap();
            return frm;
        }

        public TextBox BAID = new TextBox(), txtDis = new TextBox(), textBoxX1 = new TextBox(), textBoxX2 = new TextBox(), textBoxY1 = new TextBox(), textBoxY2 = new TextBox();
        public ListView listView2 = new ListView();
        public GroupBox groupBox3 = new GroupBox();
        public Button button8 = new Button();
        public TabControl tabControl1 = new TabControl();

        public void button3_Click(object sender, System.EventArgs e)
        {
        }
    }
}
