/*
 * Collects a route name, a width and one point per line, then passes the joined point list to
 * TermCmd.SetArea with kind 3 for the vehicle and SIM given to the constructor. The form closes
 * only once the name check and the two-point check both pass.
 */
using System;
using System.Windows.Forms;

namespace velvaBex.Forms
{
    /// <summary>
    /// 线路设置：线路名称、路宽和各点（每行一个点：纬度,经度），按地图画线路的格式记入 tcararea 并发送 BM21（种类 3）
    /// </summary>
    public class FormNewAreaXianluEdit : Form
    {
        private string carcode, sim;
        private Label label1;
        private Label label2;
        private Label label3;
        public TextBox txtName;
        public NumericUpDown numWidth;
        public TextBox txtPoints;
        public Button btnOK;

        public FormNewAreaXianluEdit(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            string text = "";
            int n = 0;
            foreach (string p in txtPoints.Lines)
                if (p.Trim().Length > 0)
                {
                    n++;
                    // Each nonblank line adds its count twice, the trimmed line and the width, so
                    // lines "30.1,120.2" and "30.2,120.3" at width 60 give
                    // "&1,1,30.1,120.2,60&2,2,30.2,120.3,60"; Substring(1) later drops the leading
                    // &.
                    text += "&" + n + "," + n + "," + p.Trim() + "," + numWidth.Value;
                }
            if (TermCmd.Empty(txtName.Text, "线路名称")) return;
            if (n < 2)
            {
                MessageBox.Show("请输入至少两个点", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TermCmd.SetArea(sim, carcode, 3, txtName.Text.Trim(), text.Substring(1));
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.txtPoints = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "线路名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "路宽（米）：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Text = "线路各点：\n（每行一个点：\n纬度,经度）";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 20);
            this.txtName.MaxLength = 50;
            this.txtName.Size = new System.Drawing.Size(150, 21);
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(110, 50);
            this.numWidth.Maximum = new decimal(10000);
            this.numWidth.Minimum = new decimal(1);
            this.numWidth.Size = new System.Drawing.Size(150, 21);
            this.numWidth.Value = new decimal(60);
            // 
            // txtPoints
            // 
            this.txtPoints.Location = new System.Drawing.Point(110, 80);
            this.txtPoints.Multiline = true;
            this.txtPoints.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPoints.Size = new System.Drawing.Size(250, 140);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(285, 235);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormNewAreaXianluEdit
            // 
            this.ClientSize = new System.Drawing.Size(384, 275);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.txtPoints);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "线路设置";
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
