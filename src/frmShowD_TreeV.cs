/*
 * Shows a modal tree picker built from a hierarchical table and returns the chosen node through
 * the shared publicVar fields. The constructor stores the mode key, Load picks the table and
 * leaf-only rule from that key, and initTree queries the rows (narrowed to the user's area code
 * unless the role is administrator) before CreateNode links children through path-style parent
 * ids. A double-click or the OK button runs changeTreeNode, which writes the node's slash-joined
 * path to _xqName and its code to _xqCode, then closes. Callers read those two fields after the
 * dialog returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace velvaBex
{
    public class frmShowD_TreeV : Form
    {
        /// <summary>
        /// Static, so every instance shares it and each new form overwrites the mode of any other
        /// open one.
        /// </summary>
        private static int key;
        private DataSet ds;
        private DataTable dt;
        private TreeView treeView1;
        private Button button1;
        private mySQL data = publicVar.mySql;
        private IContainer components = null;

        public frmShowD_TreeV( int ky)
        {
           
            InitializeComponent();
            // Load reads key to decide the table and leaf-only rule, so it must be set before the
            // form is shown.
            key = ky;
            publicVar.isZhongji = true;  //默认设定都查找最终级
        }

        private void frmShowD_TreeV_Load(object sender, EventArgs e)
        {
            // Clears the previous result so a dialog closed without a choice leaves both fields
            // empty.
            publicVar._xqCode = "";
            publicVar._xqName = "";
            publicVar.isZhongji = false;
            switch (key)
            {
                // Keys 3 and 4 load the same table and differ only in isZhongji (leaf-only for 3);
                // key 1 keeps the false set above.
                case 1:
                    this.Text = "报警类型分类";
                    initTree(" t_ptype ");
                    break;
                case 4:
                    publicVar.isZhongji = false;
                    this.Text = "所属单位";
                    initTree(" t_Tree ");
                    break;
                case 3:
                    publicVar.isZhongji = true;
                    this.Text = "所属单位";
                    initTree(" t_Tree ");
                    break;
            }
        }

        /// <summary>
        /// 通过字典表类别初始化树
        /// </summary>
        /// <param name="tableName">字典表类别</param>
        private void initTree(string tableName)
        {
            try
            {
                string sql = "select id,nodeid,parentid,location,order_id,mytext,code from " + tableName + "order by order_id";
                // Non-administrators get a union of exact matches on prefixes of their area code
                // plus every code starting with it, so the ancestor rows come back along with the
                // user's subtree.
                if (!publicVar.quanxian.Equals("管理员"))
                {
                    int len = publicVar.qydm.Length;
                    sql = "";
                    // The loop steps by two because i is also incremented inside, so only
                    // even-length prefixes shorter than the code are matched; a six-character code
                    // gives lengths 0, 2 and 4.
                    for (int i = 0; i < len; i++)
                    {
                        string qydm = publicVar.qydm.Substring(0, i);
                        sql = sql + " select id,nodeid,parentid,location,order_id,mytext,code from " + tableName + " where code ='" + qydm.Replace("'", "''") + "' ";
                        sql = sql + " union ";
                        i++;
                    }
                    sql = sql + " select id,nodeid,parentid,location,order_id,mytext,code from " + tableName + " where code like'" + publicVar.qydm.Replace("'", "''") + "%' order by order_id";
                }

                treeView1.Nodes.Clear();
                ds = data.Query(sql);
                dt = ds.Tables[0];

                TreeNode treeRootNode = new TreeNode();
                treeRootNode.Expand();
                // Only key 3 offers to open the unit editor when no rows come back; other keys
                // leave the tree empty, and the tree is not reloaded after the editor closes.
                if (data.GetRowCount(sql) < 1)
                {
                    string Strcolumn = "";
                    switch (key)
                    {
                        case 3:
                            Strcolumn = "单位";
                            if (MessageBox.Show("数据库信息为空,是否现在通过" + Strcolumn + "管理进行设置？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                frmDept dd = new frmDept();
                                dd.ShowDialog();
                            }
                            else
                            {
                                treeRootNode.Text = Strcolumn + "尚未分类，请在" + Strcolumn + "管理里设置";
                                treeRootNode.Tag = "";
                                treeView1.Nodes.Add(treeRootNode);
                            }
                            break;
                    }
                }
                else
                {
                    // The first row by order_id is taken as the root.
                    treeRootNode.Text = dt.Rows[0]["mytext"].ToString();
                    treeRootNode.Tag = dt.Rows[0]["code"].ToString();
                    treeView1.Nodes.Add(treeRootNode);

                    //递归添加子节点
                    string parentid = dt.Rows[0]["parentid"].ToString() + dt.Rows[0]["nodeid"].ToString() + "_";

                    CreateNode(dt, "nodeid", "parentid", "location", "mytext", "code", parentid, treeRootNode);
                    treeRootNode.Expand();
                }
            }
            catch
            {}
        }
        /// <summary>
        /// 创建子目录节点
        /// </summary>
        /// <param name="dt">实时表</param>
        /// <param name="f_key">节点id字段名</param>
        /// <param name="f_parentkey">父节点id字段名</param>
        /// <param name="location">节点排列字符串类型字段名</param>
        /// <param name="f_text">修改节点显示的text1字段名</param>
        /// <param name="code">大部分设置为null除非实时表中有字段名为代码</param>
        /// <param name="parentid">父节点id值</param>
        /// <param name="parentnode">父节点</param>
        public void CreateNode( DataTable dt, string f_key, string f_parentkey, string location, string f_text, string code, string parentid, TreeNode parentnode)
        {
            // Matches direct children only; a row with parentid "A_" and nodeid "5" has children
            // whose parentid is "A_5_", which the recursion below builds the same way.
            DataRow[] dr = dt.Select(f_parentkey + "= '" + parentid + "'");//分枝
            foreach (DataRow x in dr)        //按位置依次取父节点下的子节点
            {
               
                TreeNode treeRootNode = new TreeNode();
                treeRootNode.Text = x[f_text].ToString();
  
                // The tag comes from the column literally named code, not from the code parameter.
                treeRootNode.Tag = x["code"].ToString();
                parentnode.Nodes.Add(treeRootNode);
                //递归
                parentid = x[f_parentkey].ToString() + x[f_key].ToString() + "_";
                // Recursion depth equals tree depth, and each level runs a fresh Select over the
                // whole table.
                CreateNode(dt, f_key, f_parentkey, location, f_text, code, parentid, treeRootNode);
            }

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
           
        }


        private void changeTreeNode()
        {
            try
            {
                TreeNode tn = treeView1.SelectedNode;
                string tnTex = tn.Text;
                string tnTag = tn.Tag.ToString();
                String rootname = treeView1.Nodes[0].Text + "/";

                // In leaf-only mode a node with children is refused and the dialog stays open for
                // another pick.
                if (publicVar.isZhongji)//只显示最终结点
                {
                    if ((tn.Nodes.Count) > 0)
                    {
                        MessageBox.Show( "请具体到最终级别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        tnTex = checkParentNode(tn);
                        // In this branch the result is written only for keys 2 and 3, yet the form
                        // closes for any key.
                        switch (key)
                        {
                        
                            case 2:
                                publicVar._xqName = tnTex;
                                publicVar._xqCode = treeView1.SelectedNode.Tag.ToString();
                                break;
                            case 3:                                
                                publicVar._xqName = tnTex;
                                publicVar._xqCode = treeView1.SelectedNode.Tag.ToString();
                                break;
                        }
                        Close();
                    }
                }
                else
                {
                    tnTex = checkParentNode(tn);                                        
                    publicVar._xqName = tnTex;
                    publicVar._xqCode = treeView1.SelectedNode.Tag.ToString();
                    Close();
                }
               
               
            }
            catch (Exception ex)
            {
                // Exceptions, such as a node whose Tag is null, are only written to the console
                // and the dialog stays open.
                Console.WriteLine(ex.Message);
            }
        }
        //递归检查其父节点,并连接
        protected string checkParentNode(TreeNode pnode)
        {
            TreeNode pt = pnode.Parent;
            string nodeTex = pnode.Text;
            while (pt != null)
            {
                nodeTex = pt.Text + "/" + nodeTex;
                pt = pt.Parent;
            }
            int positionStr = nodeTex.IndexOf('/') + 1;
            nodeTex = nodeTex.Substring(positionStr, nodeTex.Length-positionStr);
            return nodeTex;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // A click with no selection does nothing.
            if (treeView1.SelectedNode == null) return;
            changeTreeNode();
        }

        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (treeView1.SelectedNode == null) return;
            changeTreeNode();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without writing a result, so the fields keep the empty values set in Load.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is anchored on all four sides and fills the dialog; only the double-click, OK
        /// click and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmShowD_TreeV));
            this.treeView1 = new TreeView();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeView1.Location = new Point(0, -2);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(396, 373);
            this.treeView1.TabIndex = 1;
            this.treeView1.MouseDoubleClick += new MouseEventHandler(this.treeView1_MouseDoubleClick);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button1.Location = new Point(146, 374);
            this.button1.Name = "button1";
            this.button1.Size = new Size(87, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // frmShowD_TreeV
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(394, 399);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.treeView1);
            this.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmShowD_TreeV";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmShowD_TreeV_Load);
            this.ResumeLayout(false);
        }
    }
}
