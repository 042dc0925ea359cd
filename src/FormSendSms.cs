using System.Windows.Forms;

namespace velvaBex
{
    public class FormSendSms : Form
    {
        public FormSendSms()
        {
        }

        public FormSendSms(string carcode, string sim)
        {
        }
    }
}
