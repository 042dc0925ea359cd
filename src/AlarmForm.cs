/*
 * getForm hands out one cached alarm window and builds a new one only when none exists or the last
 * was disposed.
 */
using System.Windows.Forms;

namespace velvaBex
{
    public class AlarmForm : Form
    {
        public AlarmForm()
        {
            this.Text = "报警信息";
        }

        private static AlarmForm frm;

        public static AlarmForm getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new AlarmForm();
            return frm;
        }
    }
}
