using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 提问下发：问题及候选答案（每行一个，依次编号），向每个 SIM 发送 BM35
    /// </summary>
    public class FormquestionSeq : Form
    {
        private string carcode, sim;
        private Label label1;
        private Label label2;
        public TextBox txtQuestion;
        public TextBox txtAnswers;
        public Button btnOK;
        private Button btnCancel;

        public FormquestionSeq(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            string answers = "";
            int n = 0;
            foreach (string a in txtAnswers.Lines)
                if (a.Trim().Length > 0) answers += "&" + (++n) + "|" + a.Trim();
            if (TermCmd.Empty(txtQuestion.Text, "问题") || TermCmd.Empty(answers, "候选答案")) return;
            TermCmd.Send(sim, "BM35", "(" + txtQuestion.Text.Trim() + "),(" + answers.Substring(1) + ")", "提问下发", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtQuestion = new System.Windows.Forms.TextBox();
            this.txtAnswers = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "问题：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "候选答案：\n（每行一个）";
            // 
            // txtQuestion
            // 
            this.txtQuestion.Location = new System.Drawing.Point(100, 20);
            this.txtQuestion.Size = new System.Drawing.Size(240, 21);
            // 
            // txtAnswers
            // 
            this.txtAnswers.Location = new System.Drawing.Point(100, 50);
            this.txtAnswers.Multiline = true;
            this.txtAnswers.Size = new System.Drawing.Size(240, 100);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 165);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(185, 165);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormquestionSeq
            // 
            this.ClientSize = new System.Drawing.Size(370, 205);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtQuestion);
            this.Controls.Add(this.txtAnswers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提问下发 ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
