/*
 * Shows a vehicle's 3G video: the ActiveX control fills the form below a top bar with a read-only
 * plate box and start and stop buttons. Both buttons call FormMain's Gps3GSet with the media
 * server address and port from publicVar, passing 2 to start and 3 to stop.
 */
using System;
using System.Windows.Forms;
using velvaBex;

namespace Cs3GDemo
{
    /// <summary>
    /// 车辆的3G实时视频：视频控件显示媒体服务器转来的画面，开始、停止经 Gps3GSet 下发 BM27
    /// </summary>
    public class Form3G : Form
    {
        public TextBox txtVehCode;
        private Label label1;
        private Button btnStart;
        private Button btnStop;
        private Panel panel1;
        private AxDxrOcxLib.AxDxrOcx axDxrOcx1;

        public Form3G()
        {
            InitializeComponent();
        }

        private void txtVehCode_TextChanged(object sender, EventArgs e)
        {
            // The box is read-only, so the title changes only when code sets the plate.
            this.Text = "3G视频 [" + txtVehCode.Text + "]";
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            FormMain.getForm().Gps3GSet(true, 2, publicVar.mediaServerIp, publicVar.mediaServerPort);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            FormMain.getForm().Gps3GSet(true, 3, publicVar.mediaServerIp, publicVar.mediaServerPort);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVehCode = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.axDxrOcx1 = new AxDxrOcxLib.AxDxrOcx();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtVehCode);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(480, 36);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.Text = "车牌号：";
            // 
            // txtVehCode
            // 
            this.txtVehCode.Location = new System.Drawing.Point(60, 7);
            this.txtVehCode.ReadOnly = true;
            this.txtVehCode.Size = new System.Drawing.Size(120, 21);
            this.txtVehCode.TextChanged += new System.EventHandler(this.txtVehCode_TextChanged);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(196, 6);
            this.btnStart.Size = new System.Drawing.Size(96, 24);
            this.btnStart.Text = "启动视频传输";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(300, 6);
            this.btnStop.Size = new System.Drawing.Size(96, 24);
            this.btnStop.Text = "停止视频传输";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // axDxrOcx1
            // 
            this.axDxrOcx1.BackColor = System.Drawing.Color.Black;
            this.axDxrOcx1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // Form3G
            // 
            this.ClientSize = new System.Drawing.Size(480, 396);
            this.Controls.Add(this.axDxrOcx1);
            this.Controls.Add(this.panel1);
            this.Text = "3G视频";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
