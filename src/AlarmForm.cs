using System.Windows.Forms;

namespace velvaBex
{
    public class AlarmForm : Form
    {
        public AlarmForm()
        {
        }

        private static AlarmForm frm;

        public static AlarmForm getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new AlarmForm();
            return frm;
        }
    }
}
