/*
 * Empty window: the constructor only runs the designer-built layout.
 */
using System.Windows.Forms;

namespace velvaBex._3G
{
    public partial class Form3Gtest : Form
    {
        public Form3Gtest()
        {
            InitializeComponent();
        }
    }
}
