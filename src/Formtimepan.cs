using System.Windows.Forms;

namespace velvaBex
{
    public class Formtimepan : Form
    {
        public Formtimepan(string sim)
        {
        }
    }
}
