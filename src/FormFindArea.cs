/*
 * Keeps one area-search result window through getForm, rebuilding it after disposal; listView2
 * gets its seven detail columns here and its rows through the public field.
 */
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 区域查车的结果：map 在画出的圆形、矩形或多边形里找到的车辆，每车一行，Tag 为 SIM 卡号
    /// </summary>
    public class FormFindArea : Form
    {
        private static FormFindArea frm;
        public ListView listView2;

        public FormFindArea()
        {
            InitializeComponent();
        }

        public static FormFindArea getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormFindArea();
            return frm;
        }

        private void InitializeComponent()
        {
            this.listView2 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView2
            // 
            this.listView2.Columns.Add("车牌号码", 90);
            this.listView2.Columns.Add("状态", 50);
            this.listView2.Columns.Add("所属单位", 90);
            this.listView2.Columns.Add("位置", 220);
            this.listView2.Columns.Add("备注", 50);
            this.listView2.Columns.Add("经度", 80);
            this.listView2.Columns.Add("纬度", 80);
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // FormFindArea
            // 
            this.ClientSize = new System.Drawing.Size(680, 240);
            this.Controls.Add(this.listView2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "区域查车";
            this.ResumeLayout(false);
        }
    }
}
