/*
 * A fixed about dialog showing publicVar's program name and version; its OK button closes it.
 */
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 关于
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label labelProduct;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(20, 20);
            this.labelProduct.Size = new System.Drawing.Size(300, 60);
            this.labelProduct.Text = publicVar.cxName + "\n版本 " + publicVar.cxBbCode;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(245, 95);
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.Text = "确定";
            this.okButton.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(340, 135);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于 " + publicVar.cxName;
            this.ResumeLayout(false);
        }
    }
}
