using System.Windows.Forms;

namespace velvaBex.交通部
{
    public class FormShowPic : Form
    {
        public FormShowPic()
        {
            this.Text = "图片查看";
        }

        private static FormShowPic frm;

        public static FormShowPic getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormShowPic();
            return frm;
        }
    }
}
