/*
 * Shows the unit tree from t_Tree, limited to codes that start with publicVar.qydm, and lets the
 * user add, rename and delete units. The whole tree reloads after each change. A node's path is
 * stored in parentid as the parent's parentid, then its nodeid, then an underscore, so a whole
 * subtree can be found by prefix. Each TreeNode keeps its DataRow in Tag, and the button handlers
 * read it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex
{
    /// <summary>
    /// 单位信息维护管理：单位树（t_Tree），添加下级单位、改名、删除
    /// </summary>
    public class frmDept : Form
    {
        internal TreeView treeView1;
        internal TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label1;
        private Label lbl_Curnodeid;

        public frmDept()
        {
            InitializeComponent();
            loadTree();
        }

        internal void loadTree()
        {
            treeView1.Nodes.Clear();
            DataTable dt = publicVar.mySql.GetDataTable("select id,nodeid,parentid,location,order_id,mytext,code from t_Tree where code like @q order by order_id", "t_Tree", new SqlParameter("@q", publicVar.qydm + "%"));
            // The first row by order_id becomes the root, so the root must have the lowest
            // order_id among the matched rows.
            if (dt == null || dt.Rows.Count < 1) return;
            TreeNode root = new TreeNode(dt.Rows[0]["mytext"].ToString());
            root.Tag = dt.Rows[0];
            treeView1.Nodes.Add(root);
            addNodes(dt, root);
            treeView1.ExpandAll();
        }

        private void addNodes(DataTable dt, TreeNode parent)
        {
            DataRow p = (DataRow)parent.Tag;
            // Children are the rows whose parentid equals this node's full path. Example: a root
            // with parentid "0" and nodeid 1 gives "01_", and a child with nodeid 5 gives its own
            // children "01_5_". Doubling quotes keeps the Select filter valid.
            foreach (DataRow r in dt.Select("parentid='" + (p["parentid"].ToString() + p["nodeid"] + "_").Replace("'", "''") + "'"))
            {
                TreeNode tn = new TreeNode(r["mytext"].ToString());
                tn.Tag = r;
                parent.Nodes.Add(tn);
                addNodes(dt, tn);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            textBox1.Text = e.Node.Text;
        }

        /// <summary>
        /// 在选中的单位下添加一个下级单位，代码由 mySQL.AddChild 按上级代码编出；单位表为空时添加的是根单位
        /// </summary>
        internal void button1_Click(object sender, EventArgs e)
        {
            // Nothing is added without a name, or when the tree has nodes but none is selected. An
            // empty tree falls through and adds a root with parentid "0" and code "01".
            if (textBox1.Text.Trim().Length < 1 || (treeView1.Nodes.Count > 0 && treeView1.SelectedNode == null)) return;
            string parentid = "0", code = "01";
            if (treeView1.Nodes.Count > 0)
            {
                DataRow p = (DataRow)treeView1.SelectedNode.Tag;
                parentid = p["parentid"].ToString() + p["nodeid"] + "_";
                // The hidden label is how the parent nodeid reaches AddChild.
                lbl_Curnodeid.Text = p["nodeid"].ToString();
                code = publicVar.mySql.AddChild("t_Tree", lbl_Curnodeid);
            }
            // The new nodeid is the current maximum plus one, or 1 for an empty table. The same
            // number is also stored as location and order_id.
            int nodeid = int.Parse(publicVar.mySql.GetDataTable("select isnull(max(nodeid),0) from t_Tree", "a").Rows[0][0].ToString()) + 1;
            publicVar.mySql.runSQl1("insert into t_Tree(nodeid,parentid,location,order_id,mytext,code) values(@n,@p,@l,@n,@t,@c)",
                new SqlParameter("@n", nodeid), new SqlParameter("@p", parentid), new SqlParameter("@l", nodeid.ToString()),
                new SqlParameter("@t", textBox1.Text.Trim()), new SqlParameter("@c", code));
            loadTree();
        }

        internal void button2_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null || textBox1.Text.Trim().Length < 1) return;
            // Only the name changes, so the node's path and its children are unaffected.
            publicVar.mySql.runSQl1("update t_Tree set mytext=@t where id=@id", new SqlParameter("@t", textBox1.Text.Trim()), new SqlParameter("@id", ((DataRow)treeView1.SelectedNode.Tag)["id"]));
            loadTree();
        }

        /// <summary>
        /// 删除选中的单位和它的全部下级
        /// </summary>
        internal void button3_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            DataRow p = (DataRow)treeView1.SelectedNode.Tag;
            if (MessageBox.Show("删除单位" + p["mytext"] + "及其下级单位？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The like pattern matches every descendant by path prefix. Example: a node with
            // parentid "01_" and nodeid 5 deletes itself by id and all rows whose parentid starts
            // with "01_5_".
            publicVar.mySql.runSQl1("delete from t_Tree where id=@id or parentid like @p", new SqlParameter("@id", p["id"]), new SqlParameter("@p", p["parentid"].ToString() + p["nodeid"] + "_%"));
            loadTree();
        }

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.lbl_Curnodeid = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(8, 8);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(300, 380);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(320, 12);
            this.label1.Text = "单位名称：";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBox1.Location = new System.Drawing.Point(320, 32);
            this.textBox1.Size = new System.Drawing.Size(160, 21);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(320, 64);
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.Text = "添加下级单位";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button2.Location = new System.Drawing.Point(320, 96);
            this.button2.Size = new System.Drawing.Size(100, 25);
            this.button2.Text = "修改名称";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button3.Location = new System.Drawing.Point(320, 128);
            this.button3.Size = new System.Drawing.Size(100, 25);
            this.button3.Text = "删除单位";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lbl_Curnodeid
            // 
            this.lbl_Curnodeid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Curnodeid.Location = new System.Drawing.Point(320, 164);
            this.lbl_Curnodeid.Visible = false;
            // 
            // frmDept
            // 
            this.ClientSize = new System.Drawing.Size(490, 396);
            this.Controls.Add(this.lbl_Curnodeid);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeView1);
            this.Name = "frmDept";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单位信息维护管理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
