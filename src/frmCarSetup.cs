/*
 * Lists eight icon and label settings as editable rows, loaded from the 图标 section of the ini
 * file. Each row keeps its ini key in the Tag of its first cell. Saving writes every row back and
 * calls iniFile.setVar for each key. Any exception in that loop shows an error and keeps the
 * dialog open.
 */
using System;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 图标设置：地图车辆图标与标注的设置，写入 cfg.ini 的 [图标] 节并即时读回 publicVar
    /// </summary>
    public class frmCarSetup : Form
    {
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button button1;
        private Button button2;

        public frmCarSetup()
        {
            InitializeComponent();
            string[] names = { "carbmp:车辆图标", "caralarmbmp:报警车辆图标", "carStopbmp:停车图标", "pointBmp:信息点图标", "icosize:图标大小", "labelsize:标注字号", "labelvisible:显示标注(True/False)", "txtcolor:标注颜色" };
            foreach (string s in names)
            {
                int i = dataGridView1.Rows.Add(s.Split(':')[1], publicVar.ini.ReadInivalue("图标", s.Split(':')[0]));
                // The Tag carries the key so saving does not need to match rows back to the names
                // array.
                dataGridView1.Rows[i].Cells[0].Tag = s.Split(':')[0];
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so its value is saved as well.
            dataGridView1.EndEdit();
            try
            {
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    // Convert.ToString turns a null cell into an empty string, so a cleared value
                    // is saved as empty. Keys written before a failure stay written.
                    publicVar.ini.WriteInivalue("图标", r.Cells[0].Tag.ToString(), Convert.ToString(r.Cells[1].Value).Trim());
                    iniFile.setVar("图标", r.Cells[0].Tag.ToString());
                }
                MessageBox.Show("设置已保存！", "提示");
                this.Close();
            }
            catch
            {
                MessageBox.Show("设置值有误！", "提示");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2 });
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(364, 236);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "设置项";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 160;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "值";
            this.Column2.Width = 180;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(196, 252);
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(280, 252);
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmCarSetup
            // 
            this.ClientSize = new System.Drawing.Size(380, 286);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCarSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图标设置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
