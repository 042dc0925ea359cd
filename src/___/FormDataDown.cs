/*
 * Sends a BM24 pass-through to each SIM of a vehicle, made of the chosen type number and the
 * entered content, through TermCmd.Send.
 */
using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 数据下行透传（BM24）：*HQ,sim,BM24,透传类型,(内容),#
    /// </summary>
    public class FormDataDown : Form
    {
        private Label label1;
        private Label label2;
        public ComboBox cmbType;
        public TextBox txtData;
        public Button btnSend;
        private string carcode, sim;

        public FormDataDown(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
            // The list is fixed here, and cmbType is a DropDownList, so its Text is always one of
            // these entries.
            cmbType.Items.AddRange(new string[] { "0 GNSS模块详细定位数据", "11 道路运输证IC卡信息", "65 串口1透传", "66 串口2透传", "240 用户自定义透传" });
        }

        public void btnSend_Click(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex < 0 || txtData.Text.Trim().Length < 1)
            {
                MessageBox.Show("请选择透传类型并输入透传内容", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Each entry begins with its type number, so "65 串口1透传" with content "abc" sends the
            // fields "65,(abc)".
            TermCmd.Send(sim, "BM24", cmbType.Text.Split(' ')[0] + ",(" + txtData.Text.Trim() + ")", "数据下行透传", carcode);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "透传类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "透传内容：";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(85, 12);
            this.cmbType.Size = new System.Drawing.Size(250, 20);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(85, 42);
            this.txtData.Multiline = true;
            this.txtData.Size = new System.Drawing.Size(250, 80);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(260, 130);
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // FormDataDown
            // 
            this.ClientSize = new System.Drawing.Size(350, 167);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据下行透传[" + carcode + "]";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
