using System.Windows.Forms;

namespace velvaBex
{
    public class readMsg : Form
    {
        public readMsg()
        {
        }

        private static readMsg frm;

        public static readMsg getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new readMsg();
            return frm;
        }

        public void readThread()
        {
        }

        public void readMsg1(string line)
        {
        }
    }
}
