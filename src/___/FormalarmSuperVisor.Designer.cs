namespace velvaBex.交通部
{
    partial class FormalarmSuperVisor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormalarmSuperVisor));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.当前状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.处理中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.已处理完毕ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不作处理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将来处理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看报警信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(423, 415);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "报警督办Id";
            this.columnHeader1.Width = 103;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "车牌号码";
            this.columnHeader2.Width = 88;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "督办级别";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "报警信息来源";
            this.columnHeader4.Width = 93;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.当前状态ToolStripMenuItem,
            this.查看报警信息ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // 当前状态ToolStripMenuItem
            // 
            this.当前状态ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.处理中ToolStripMenuItem,
            this.已处理完毕ToolStripMenuItem,
            this.不作处理ToolStripMenuItem,
            this.将来处理ToolStripMenuItem});
            this.当前状态ToolStripMenuItem.Name = "当前状态ToolStripMenuItem";
            this.当前状态ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.当前状态ToolStripMenuItem.Text = "当前状态";
            // 
            // 处理中ToolStripMenuItem
            // 
            this.处理中ToolStripMenuItem.Name = "处理中ToolStripMenuItem";
            this.处理中ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.处理中ToolStripMenuItem.Text = "处理中";
            this.处理中ToolStripMenuItem.Click += new System.EventHandler(this.处理中ToolStripMenuItem_Click);
            // 
            // 已处理完毕ToolStripMenuItem
            // 
            this.已处理完毕ToolStripMenuItem.Name = "已处理完毕ToolStripMenuItem";
            this.已处理完毕ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.已处理完毕ToolStripMenuItem.Text = "已处理完毕";
            this.已处理完毕ToolStripMenuItem.Click += new System.EventHandler(this.已处理完毕ToolStripMenuItem_Click);
            // 
            // 不作处理ToolStripMenuItem
            // 
            this.不作处理ToolStripMenuItem.Name = "不作处理ToolStripMenuItem";
            this.不作处理ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.不作处理ToolStripMenuItem.Text = "不作处理";
            this.不作处理ToolStripMenuItem.Click += new System.EventHandler(this.不作处理ToolStripMenuItem_Click);
            // 
            // 将来处理ToolStripMenuItem
            // 
            this.将来处理ToolStripMenuItem.Name = "将来处理ToolStripMenuItem";
            this.将来处理ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.将来处理ToolStripMenuItem.Text = "将来处理";
            this.将来处理ToolStripMenuItem.Click += new System.EventHandler(this.将来处理ToolStripMenuItem_Click);
            // 
            // 查看报警信息ToolStripMenuItem
            // 
            this.查看报警信息ToolStripMenuItem.Name = "查看报警信息ToolStripMenuItem";
            this.查看报警信息ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.查看报警信息ToolStripMenuItem.Text = "查看报警信息";
            this.查看报警信息ToolStripMenuItem.Click += new System.EventHandler(this.查看报警信息ToolStripMenuItem_Click);
            // 
            // FormalarmSuperVisor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 415);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormalarmSuperVisor";
            this.Text = "上级平台下发的报警督办";
            this.Load += new System.EventHandler(this.FormalarmSuperVisor_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 当前状态ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 处理中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 已处理完毕ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 不作处理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 将来处理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看报警信息ToolStripMenuItem;
    }
}
