/*
 * Borderless splash form, hidden from the taskbar; callers write progress into note, which fills
 * the window with centred text.
 */
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 启动时显示加载进度
    /// </summary>
    public class FormStart : Form
    {
        public Label note;

        public FormStart()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.note = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // note
            // 
            this.note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.note.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormStart
            // 
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.note);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
