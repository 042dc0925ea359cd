/*
 * Sends one S02 command per comma-separated SIM through the shared user socket, carrying the
 * chosen interval and then |1, and closes. For SIMs "a,b" and 5 seconds it sends
 * "*HQ,a,S02,(5|1),#" and then the same for b.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 车辆跟踪：设定终端回传位置的时间间隔，向每个 SIM 发送 S02
    /// </summary>
    public class Formtimepan : Form
    {
        private string sim;
        private Label label1;
        public NumericUpDown numInterval;
        public Button btnOK;
        private Button btnCancel;

        public Formtimepan(string sim)
        {
            this.sim = sim;
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            foreach (string s in sim.Split(','))
                userSock.getUserSock().mysendb("*HQ," + s + ",S02,(" + numInterval.Value + "|1),#");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "回传间隔（秒）：";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(130, 20);
            this.numInterval.Maximum = new decimal(3600);
            this.numInterval.Minimum = new decimal(1);
            this.numInterval.Size = new System.Drawing.Size(80, 21);
            this.numInterval.Value = new decimal(5);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(55, 60);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(140, 60);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // Formtimepan
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(270, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numInterval);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车辆跟踪 ";
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
