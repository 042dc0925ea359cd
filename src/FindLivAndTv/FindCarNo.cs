/*
 * Finds a plate number among vehicles, in a tree or in a list. The tree constructor walks the
 * descendants of each top-level node and sets every leaf's check to whether its text holds the
 * code, unchecking the others; parent nodes keep their state. The list constructor only sets
 * matching items to the given state and leaves the rest alone.
 */
using System.Windows.Forms;

namespace FindLivAndTv
{
    /// <summary>
    /// 按车牌号查找：勾选文字中含有所找号码的车辆，其余车辆取消勾选
    /// </summary>
    public class FindCarNo
    {
        private string code;

        public FindCarNo(TreeView tv, string code)
        {
            // Trimmed once into a field because the recursive check reads it; an empty code
            // matches every leaf.
            this.code = code.Trim();
            foreach (TreeNode tn in tv.Nodes)
                check(tn);
        }

        public FindCarNo(ListView lv, string code, bool check)
        {
            foreach (ListViewItem item in lv.Items)
                if (item.Text.IndexOf(code.Trim()) > -1)
                    item.Checked = check;
        }

        private void check(TreeNode tn)
        {
            foreach (TreeNode child in tn.Nodes)
            {
                if (child.Nodes.Count > 0)
                    check(child);
                else
                    child.Checked = child.Text.IndexOf(code) > -1;
            }
        }
    }

    /// <summary>
    /// 取车辆树中的车辆列表，即 velvaBex.GetCarListNoLength
    /// </summary>
    public class GetCarList : velvaBex.GetCarListNoLength
    {
        public GetCarList(TreeView tv) : base(tv)
        {
        }
    }
}
