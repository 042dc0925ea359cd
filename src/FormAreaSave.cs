using System.Windows.Forms;

namespace velvaBex
{
    public class FormAreaSave : Form
    {
        public FormAreaSave(string text, string type)
        {
        }
    }
}
