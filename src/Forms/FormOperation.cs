/*
 * Sends one numbered command, with an optional parameter, to a vehicle. It uses BM41 when the
 * window title starts with 行驶记录 and BM40 otherwise. The Load handler chooses that mode and fills
 * the list, so the title must be set before the form is shown. The static answer method adds reply
 * lines to each open instance whose SIM matches.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace velvaBex.Forms
{
    /// <summary>
    /// 远程终端控制（BM40）/ 行驶记录数据采集（BM41，命令字见 mySQL.CreatXCJLY_up / CreatXCJLY_Down），
    /// 由标题决定；记录仪的应答 *HQ,sim,BS07,nn,数据,# 由 readMsg 交给 answer 显示
    /// </summary>
    public class FormOperation : Form
    {
        private Label label1;
        private Label label2;
        public ComboBox cmbCmd;
        public TextBox txtPara;
        public Button btnSend;
        public ListBox lstAnswer;
        private string carcode, sim;
        private bool recorder;

        public FormOperation(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
        }

        private void FormOperation_Load(object sender, EventArgs e)
        {
            recorder = this.Text.StartsWith("行驶记录");
            if (recorder)
            {
                // Each item is the Addid value, a space and the addtype value, so the command id
                // is the text before the first space.
                foreach (DataTable dt in new DataTable[] { publicVar.mySql.CreatXCJLY_up(), publicVar.mySql.CreatXCJLY_Down() })
                    foreach (DataRow dr in dt.Rows)
                        cmbCmd.Items.Add(dr["Addid"] + " " + dr["addtype"]);
            }
            else
                cmbCmd.Items.AddRange(new string[] { "1 无线升级", "2 控制终端连接指定服务器", "3 终端关机", "4 终端复位", "5 终端恢复出厂设置", "6 关闭数据通信", "7 关闭所有无线通信" });
        }

        public void btnSend_Click(object sender, EventArgs e)
        {
            if (cmbCmd.SelectedIndex < 0)
            {
                MessageBox.Show("请选择命令", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Ids are compared as strings, so outside recorder mode only "1" and "2" sort before
            // "3" and need a parameter.
            string id = cmbCmd.Text.Split(' ')[0];
            // 升级、连接服务器和记录仪的设置命令（8xH、Cxh）要带参数
            if (txtPara.Text.Trim().Length < 1 && (recorder ? !id.StartsWith("0") && !id.StartsWith("1") : id.CompareTo("3") < 0))
            {
                MessageBox.Show("请输入参数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TermCmd.Send(sim, recorder ? "BM41" : "BM40", id + ",(" + txtPara.Text.Trim() + ")", cmbCmd.Text, carcode);
        }

        /// <summary>
        /// *HQ,sim,BS07,nn,数据,#：显示在打开的、含该 SIM 的窗口里
        /// </summary>
        public static void answer(string[] f)
        {
            foreach (Form fm in Application.OpenForms)
            {
                FormOperation op = fm as FormOperation;
                // Wrapping both sides in commas matches f[1] only as a whole item, so a sim of
                // "13,14" matches 14 but not 1; fields from f[4] up to the one before the last are
                // joined, leaving out the trailing # field.
                if (op != null && ("," + op.sim + ",").IndexOf("," + f[1] + ",") > -1)
                    op.lstAnswer.Items.Add(f[1] + " " + new MsgType().GetBS07(f[3]) + "：" + string.Join(",", f, 4, f.Length - 5));
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCmd = new System.Windows.Forms.ComboBox();
            this.txtPara = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lstAnswer = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "命令：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "参数：";
            // 
            // cmbCmd
            // 
            this.cmbCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmd.Location = new System.Drawing.Point(60, 12);
            this.cmbCmd.Size = new System.Drawing.Size(400, 20);
            // 
            // txtPara
            // 
            this.txtPara.Location = new System.Drawing.Point(60, 42);
            this.txtPara.Size = new System.Drawing.Size(319, 21);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(385, 40);
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lstAnswer
            // 
            this.lstAnswer.Location = new System.Drawing.Point(12, 75);
            this.lstAnswer.Size = new System.Drawing.Size(448, 160);
            // 
            // FormOperation
            // 
            this.ClientSize = new System.Drawing.Size(474, 247);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCmd);
            this.Controls.Add(this.txtPara);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lstAnswer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "远程终端控制|车辆" + carcode;
            this.Load += new System.EventHandler(this.FormOperation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
