/*
 * Lists each non-null entry of publicVar.paramsg as P plus its array index, lets the user type a
 * value for the selected row, and sends all checked rows as one BM34 command. Typing writes the
 * value column and checks the row when the value is not blank; selecting a row copies its stored
 * value back into the box.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 终端参数设置：列出 publicVar.paramsg（表 paramsg）中的参数，勾选并填写参数值后向每个 SIM 发送 BM34
    /// </summary>
    public class FormListView : Form
    {
        private string carcode, sim;
        public ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label1;
        public TextBox txtValue;
        public Button btnOK;
        private Button btnCancel;

        public FormListView(string carcode, string sim)
        {
            this.carcode = carcode;
            this.sim = sim;
            InitializeComponent();
            for (int i = 0; i < publicVar.paramsg.Length; i++)
                if (publicVar.paramsg[i] != null)
                    listView1.Items.Add(new ListViewItem(new string[] { "P" + i, publicVar.paramsg[i], "" }));
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning the box's text can fire txtValue_TextChanged, which writes the value back
            // and resets the row's check from whether it is blank.
            if (listView1.SelectedItems.Count > 0) txtValue.Text = listView1.SelectedItems[0].SubItems[2].Text;
        }

        /// <summary>
        /// 填写的值记入选中的参数并勾选它
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1) return;
            listView1.SelectedItems[0].SubItems[2].Text = txtValue.Text.Trim();
            listView1.SelectedItems[0].Checked = txtValue.Text.Trim().Length > 0;
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            string paras = "";
            foreach (ListViewItem item in listView1.CheckedItems)
                paras += "&" + item.Text + "|" + item.SubItems[2].Text;
            // If TermCmd.Empty reports the string empty, nothing is sent; Substring(1) below drops
            // the leading &.
            if (TermCmd.Empty(paras, "要设置的参数值")) return;
            TermCmd.Send(sim, "BM34", "(" + paras.Substring(1) + ")", "终端参数设置", carcode);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Size = new System.Drawing.Size(440, 260);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "参数名称";
            this.columnHeader2.Width = 230;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "参数值";
            this.columnHeader3.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 286);
            this.label1.Text = "选中参数的值：";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(110, 282);
            this.txtValue.Size = new System.Drawing.Size(160, 21);
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(290, 280);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "发送";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(377, 280);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(delegate { this.Close(); });
            // 
            // FormListView
            // 
            this.ClientSize = new System.Drawing.Size(464, 318);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "终端参数设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
