using System.Drawing;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 查看一张照片（位置列表中的照片双击打开）
    /// </summary>
    public class FormShowPic : Form
    {
        public PictureBox pictureBox1;

        public FormShowPic()
        {
            InitializeComponent();
        }

        private static FormShowPic frm;

        public static FormShowPic getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormShowPic();
            return frm;
        }

        public void showPic(string file)
        {
            try
            {
                pictureBox1.Image = Image.FromStream(System.IO.File.OpenRead(file));
                this.Text = "图片查看 " + file.Substring(file.LastIndexOf("\\") + 1);
                this.Show();
                this.Activate();
            }
            catch { }
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // FormShowPic
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.pictureBox1);
            this.Text = "图片查看";
            this.ResumeLayout(false);
        }
    }
}
