/*
 * Photo dialog for one vehicle: it collects channel 1–8, count 1–10, interval 0–3600 seconds and a
 * resolution, sends them with TermCmd.Send as BM30, then closes.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 拍照：通道、张数、间隔、分辨率，向每个 SIM 发送 BM30
    /// </summary>
    public class FormGetPhoto : Form
    {
        private string carcode, sim;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        public NumericUpDown numChannel;
        public NumericUpDown numCount;
        public NumericUpDown numInterval;
        public ComboBox cmbResolution;
        public Button btnOK;
        private Button btnCancel;

        public FormGetPhoto(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
            // Starts on the second entry, 640*480.
            cmbResolution.SelectedIndex = 1;
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            // Resolution goes as its 1-based list position; e.g. channel 1, 3 photos, 10 s and
            // 800*600 give "1,3,10,3".
            TermCmd.Send(sim, "BM30", numChannel.Value + "," + numCount.Value + "," + numInterval.Value + "," + (cmbResolution.SelectedIndex + 1), "拍照", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numChannel = new System.Windows.Forms.NumericUpDown();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "通道：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "拍照张数：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Text = "间隔（秒）：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Text = "分辨率：";
            // 
            // numChannel
            // 
            this.numChannel.Location = new System.Drawing.Point(110, 20);
            this.numChannel.Maximum = new decimal(8);
            this.numChannel.Minimum = new decimal(1);
            this.numChannel.Size = new System.Drawing.Size(120, 21);
            this.numChannel.Value = new decimal(1);
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(110, 50);
            this.numCount.Maximum = new decimal(10);
            this.numCount.Minimum = new decimal(1);
            this.numCount.Size = new System.Drawing.Size(120, 21);
            this.numCount.Value = new decimal(1);
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(110, 80);
            this.numInterval.Maximum = new decimal(3600);
            this.numInterval.Size = new System.Drawing.Size(120, 21);
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.Items.AddRange(new object[] { "320*240", "640*480", "800*600", "1024*768" });
            this.cmbResolution.Location = new System.Drawing.Point(110, 110);
            this.cmbResolution.Size = new System.Drawing.Size(120, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 150);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(145, 150);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormGetPhoto
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(280, 195);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numChannel);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.numInterval);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拍照 ";
            ((System.ComponentModel.ISupportInitialize)(this.numChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
