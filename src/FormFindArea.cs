using System.Windows.Forms;

namespace velvaBex
{
    public class FormFindArea : Form
    {
        public FormFindArea()
        {
        }

        private static FormFindArea frm;

        public static FormFindArea getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormFindArea();
            return frm;
        }

        public ListView listView2 = new ListView();
    }
}
