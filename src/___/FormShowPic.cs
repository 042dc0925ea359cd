using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormShowPic : Form
    {
        public FormShowPic()
        {
        }

        private static FormShowPic frm;

        public static FormShowPic getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormShowPic();
            return frm;
        }
    }
}
