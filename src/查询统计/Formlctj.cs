using System.Windows.Forms;

namespace velvaBex.查询统计
{
    public class Formlctj : Form
    {
        public Formlctj()
        {
        }
    }
}
