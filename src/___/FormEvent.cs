/*
 * Collects id and name pairs from a grid and sends them to each SIM as BM36, then closes. It sends
 * BM37 instead when the caller has retitled the form to start with 信息点播.
 */
using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 事件项设置（BM36）/ 信息点播菜单设置（BM37，以此为标题打开时）：编号与名称的列表，向每个 SIM 发送
    /// </summary>
    public class FormEvent : Form
    {
        private string carcode, sim;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colName;
        public Button btnOK;
        private Button btnCancel;

        public FormEvent(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            string items = "";
            // Rows with a blank id or name are skipped. Rows (1, A) and (2, B) build "&1|A&2|B",
            // and Substring(1) below drops the leading & so "(1|A&2|B)" is sent.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                if (!row.IsNewRow && Convert.ToString(row.Cells[0].Value).Trim().Length > 0 && Convert.ToString(row.Cells[1].Value).Trim().Length > 0)
                    items += "&" + Convert.ToString(row.Cells[0].Value).Trim() + "|" + Convert.ToString(row.Cells[1].Value).Trim();
            if (TermCmd.Empty(items, "编号和名称")) return;
            // InitializeComponent titles the form 事件项设置, so BM36 is the default.
            bool menu = this.Text.StartsWith("信息点播");
            TermCmd.Send(sim, menu ? "BM37" : "BM36", "(" + items.Substring(1) + ")", menu ? "信息点播菜单设置" : "事件项设置", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colName});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Size = new System.Drawing.Size(360, 200);
            // 
            // colId
            // 
            this.colId.HeaderText = "编号";
            this.colId.Width = 80;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Width = 220;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(205, 225);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 225);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormEvent
            // 
            this.ClientSize = new System.Drawing.Size(384, 265);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件项设置 ";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
