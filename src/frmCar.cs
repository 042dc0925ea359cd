/*
 * Shows the user's vehicles as a checkbox tree and routes vehicle commands from its two context
 * menus. The tree is built one of two ways. When publicVar.menu is true it comes from the t_Tree
 * departments plus publicVar.Table; otherwise queries group cars by the tail of typepath and by
 * UNITNAME. Car leaves hold a sim as Tag, while group nodes hold a code, "09" or "子用户". Walkers
 * collect checked leaves and cascade check state, most menu items forward to FormMain.getForm()
 * with true, and a few send strings through userSock. lastmsg fills a ReceiveMsg from monthly
 * HISTORYINFO tables, and getForm hands out one instance that closing only hides.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient; 
using velvaBex.交通部;
using velvaBex;
using velvaBex.信息管理;
using velvaBex.Properties;
using Microsoft.VisualBasic;
using MapxOper;
using Cs3GDemo;
using System.Data.Sql;
namespace velvaBex
{
    public partial class frmCar : Form
    {
        /// <summary>
        /// Starts false, so the first ShowFrom calls Show, and frmCar_Load then sets it to true.
        /// The next ShowFrom only resets it to false, and the call after that shows the form again.
        /// </summary>
        public bool isShow = false;
        public int timeSpan = 0;
        public double sudu = 0;
        public bool drawline = false;// 是否画线

        /// <summary>
        /// Replaced, not appended to, by 查询车辆信息ToolStripMenuItem_Click with the tags from
        /// GetNodesSim. The same list object is then handed to frmCarMsg as carCode.
        /// </summary>
        public ArrayList simsb = new ArrayList();//需要显示车辆的SIM卡
        public ArrayList carsb = new ArrayList();
        
        /// <summary>
        /// Database helper taken from publicVar.mySql when the form is constructed. initTree runs
        /// its queries through it, while the other methods call publicVar.mySql directly.
        /// </summary>
        private mySQL data = publicVar.mySql;

        private bool flag = false;
        public frmCar()
        {
            isShow = false;
            // AllPaintingInWmPaint together with OptimizedDoubleBuffer makes the form draw through
            // an off-screen buffer, with background erasing folded into the paint pass.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//双缓冲(防止闪烁)
            // Without EnableNotifyMessage the framework does not call OnNotifyMessage, so the
            // override below would never see any message.
            SetStyle(ControlStyles.EnableNotifyMessage, true);////截取消息
            InitializeComponent();
        }
        // 截取windows消息
        protected override void OnNotifyMessage(System.Windows.Forms.Message m)
        {   ////屏蔽消息WM_ERASEBKGND = 0X14
            try
            {
                // Message 0x14 is dropped and every other notification goes to the base. Any
                // exception from the base is swallowed, so this override never throws.
                if (m.Msg != 0x14)
                {
                    base.OnNotifyMessage(m);
                }
            }
            catch
            {
            }

        }

        //重写OnPaint事件，把更新区域作为缓冲区
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Bitmap curBitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            Graphics memG = Graphics.FromImage(curBitmap);
            //将缓冲区图象输出到目标绘图区。
            g.DrawImage(curBitmap, 0, 0);
            memG.Dispose();
            curBitmap.Dispose();
        }

        //SQL字符串中的单引号转义
        private static string SqlText(object value)
        {
            // Returns "" for null. Otherwise it returns the value's ToString with each single
            // quote doubled, so a'b becomes a''b and can sit inside a quoted literal in the
            // concatenated SQL below.
            if (value == null) return "";
            return value.ToString().Replace("'", "''");
        }

        //界面显示。
        public void ShowFrom()
        {
            if (isShow == false)
            {
                Show();
            }
            else
            {
                isShow = false;
            }
        }
        /// <summary>
        /// 静态方法——单例模式
        /// </summary>
        /// <returns>返回本类实例</returns>
        /// 静态方法类似于一种单例模式，确保全文里面只存在一个本类的实例
        public static frmCar fcar;

        /// <summary>
        /// Creates the form on the first call and returns the same instance afterwards.
        /// frmCar_FormClosing cancels a user close and hides the form instead, so the cached
        /// instance stays valid to return.
        /// </summary>
        public static frmCar getForm()
        {
            if (fcar == null)
            {
                fcar = new frmCar();

            }
            return fcar;

        }
        /// <summary>
        /// 这个界面的加载，初始化首次加载的地方。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void frmCar_Load(object sender, EventArgs e)
        {
               isShow = true;
            // Stores the query that loadTreeMenu2 runs later: the distinct unit names of this
            // user's cars that are not flagged deleted and have no treecode. These are the cars
            // that go under the 未分类车辆 node. It must be set before loadTree_Tree, because that path
            // reaches loadTreeMenu2 during the same call.
            publicVar.showCarstr = "Select  t.unitname from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode  and (isdel<>'是' or isdel is null )  and ISNULL(treecode,'NULL')='NULL'  group by t.unitname";
            // publicVar.menu picks the layout. True builds the department tree from t_Tree and
            // publicVar.Table; false builds the type and unit grouping straight from tcars and
            // tuserscars.
            if (publicVar.menu)
            {// 加载前后台分离后的树
                loadTree_Tree(tvUserCar, publicVar.Table);
            }
            else
            { //没有加载树
                loadtree(publicVar.loginname);
            }                
            // Expands every level after the build, so the full list of cars is visible when the
            // form first shows.
            tvUserCar.ExpandAll();
        }
        //showTreeNode 方法
        //在地图上显示没有定位的车辆和定位的车辆
        private void showTreeNode()
        {//显示没有加载完定位的车辆
                while (true)
                {
                    if (publicVar.treenodeInfo.Count > 0)
                    {
                        try
                        {
                            // Each queued entry is a string array. Its first element is a key into
                            // publicVar.ReceiveInfo, and its second is read as a flag by testing
                            // for a "True" prefix. The entry is removed before the lookup, so an
                            // entry with no ReceiveMsg is dropped rather than retried.
                            string[] srt = (string[])publicVar.treenodeInfo[0];
                            string sim = srt[0];
                            string blChecked = srt[1];
                            publicVar.treenodeInfo.RemoveAt(0);
                            bool blFlag = blChecked.StartsWith("True");

                            ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[sim];
                            if (rec == null) continue;
                            if ((rec.lat != null) && (rec.lat.Length > 0))
                            {
                                // The check flag is stored only on a ReceiveMsg that already has a
                                // non-empty latitude, while the map symbol is moved for any
                                // checked entry.
                                rec.check = blFlag;
                            }
                            if (blFlag)
                            {
                                map.getFrom().MoveMapbmp(sim);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
        }
        //loadTree_Tree 方法
        //加载部门信息树
        public void loadTree_Tree(TreeView tv, DataTable datatable)
        {
            // initTree offers the department editor only when key is 3, so key is set before the
            // call. It is static and therefore shared by every frmCar instance.
            key = 3;
            // The table name is spliced into the SELECT text exactly as given, spaces included.
            initTree(" t_Tree ", tv, datatable);
            // Must run after initTree, because it walks the group nodes that initTree just built
            // under tv.Nodes[0] and hangs the car leaves from datatable beneath them. The
            // department counts were already computed by initTree from the same datatable.
            recursionsim(tv.Nodes[0], datatable);
        }
        //initTree 方法
        //加载初始化树
        private static int key;
        /// <summary>
        /// Filled by initTree with the whole t_Tree result. dt is the table that CreateNode
        /// searches for child rows, and both are overwritten on every rebuild.
        /// </summary>
        private DataSet ds ;
        private DataTable dt ;
        private DataRow dr;
        public void initTree(string tableName, TreeView tv,DataTable datatable)
        {
            // Rows come back ordered by order_id, and the first row is taken as the root
            // department, so the root needs the lowest order_id.
            string select = "select id,nodeid,parentid,location,order_id,mytext,code from " + tableName + " where 1=1 ";            
            select += " order by order_id";
            // The old nodes are cleared before the query runs, so a failed query leaves the tree
            // empty rather than stale.
            tv.Nodes.Clear();
            ds = data.Query(select);
            dt = ds.Tables[0];
            TreeNode tn0 = new TreeNode();
            tn0.Expand();
            // When the tree table is empty, the user is offered the department editor. If they
            // accept, the tree is built again from what they set there. If they decline, a
            // placeholder root is added with an empty tag.
            if (data.GetRowCount(select) < 1)
            {
                string data = "";
                // Inside this block, data is the local string, which hides the database field.
                // Keys 1 and 2 set nothing and add no node; only key 3 prompts.
                switch (key)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        data = "单位";
                        DialogResult res1 = MessageBox.Show("数据库信息为空,是否现在通过" + data + "管理进行设置？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res1 == DialogResult.Yes)
                        {
                            frmDept frm = new frmDept();
                            frm.ShowDialog();
                            // The rebuild runs the same query again after the editor closes. While
                            // the table stays empty, every Yes brings the prompt back, and a No
                            // ends the loop with the placeholder root.
                            initTree(tableName, tv, datatable);
                        }
                        else
                        {
                            tn0.Text = data + "尚未分类，请在" + data + "管理里设置";
                            tn0.Tag = "";
                            tv.Nodes.Add(tn0);
                        }
                        break;
                }
            }
            else
            {
                // The root label is the first department's mytext followed by the row count of the
                // whole car table. A root named X over a table of 25 cars reads "X[25]辆", whether
                // or not every car has a treecode.
                tn0.Text = dt.Rows[0]["mytext"].ToString() + "[" + datatable.Rows.Count.ToString() + "]辆";
                tn0.Tag = dt.Rows[0]["code"].ToString();//注册在此nodes上下文的数据，被赋值为CODE


                // Children are found by a path key: a node's children have a parentid equal to its
                // own parentid, then its nodeid, then "_". A root with parentid "" and nodeid "1"
                // gives "1_", and a child of it with nodeid "3" gives "1_3_" for the next level.
                string parentid_ = dt.Rows[0]["parentid"].ToString() + dt.Rows[0]["nodeid"].ToString() + "_";


                // Builds only the department levels under tn0 from dt; the car leaves are added
                // afterwards by recursionsim.
                CreateNode(dt, "nodeid", "parentid", "location", "mytext", "code", parentid_, tn0, datatable);

                // Cars with a NULL treecode belong to no department. They are gathered under one
                // extra node tagged "09", which recursionsim recognises and fills per unit name
                // through loadTreeMenu2. That node is added only when at least one such car
                // exists.
                DataRow[] dta = datatable.Select(" ISNULL(treecode,'NULL')='NULL'");
                if (dta.Length > 0)
                {
                    TreeNode tn = new TreeNode("未分类车辆[" + dta.Length.ToString() + "]辆");
                    tn.Tag = "09";
                    tn0.Nodes.Add(tn);
                }
                tn0.ExpandAll();
                tv.Nodes.Add(tn0);
            }
        }
        //CreateNode 方法
        //添加子树
        public void CreateNode(DataTable dt, string f_key, string f_parentkey, string location, string f_text, string code, string parentid, TreeNode parentnode, DataTable datatable)
        {
            //调用，遍历子树
            DataRow[] songlist = dt.Select(f_parentkey + "= '" + parentid + "'");

            // For each child row, a node is made with the department text and code. The cars that
            // belong under it are counted, and the node is attached only if that count is above
            // zero. The method then recurses with the child's path key; the location and code
            // parameters are only passed along.
            foreach (DataRow drChild in songlist)
            {
                //节点文本 
                TreeNode treeNodeChild = new TreeNode();
                treeNodeChild.Text = drChild[f_text].ToString();
                treeNodeChild.Tag = drChild["code"].ToString();

                try
                {
                    // The LIKE pattern matches every car whose treecode starts with this
                    // department's code. A department's count therefore includes cars filed under
                    // codes that extend it; for example, code 01 counts treecodes 01, 0101 and
                    // 0102.
                    DataRow[] dt2 = datatable.Select("treecode like '" + drChild["code"].ToString()+"%'");
                    treeNodeChild.Text = drChild[f_text].ToString()+"[" + dt2.Length.ToString() + "]辆";
                    treeNodeChild.Tag = drChild["code"].ToString();
                    // A department with no cars is not attached, yet the recursion below still
                    // builds its children onto that detached node. A whole branch under an empty
                    // department therefore stays out of the tree.
                    if (dt2.Length > 0)
                    {
                        parentnode.Nodes.Add(treeNodeChild);
                        treeNodeChild.Expand();
                    }                    
                }
                catch
                {
                    // Reached when the filter expression fails. The node is then attached without
                    // a count, so the department is still listed.
                    treeNodeChild.Text = drChild[f_text].ToString();
                    treeNodeChild.Tag = drChild["code"].ToString();
                    parentnode.Nodes.Add(treeNodeChild);
                    treeNodeChild.Expand();
                }

                // parentid is reassigned to this child's path key before recursing. The foreach
                // has already taken its row list, so the siblings that follow are unaffected.
                parentid = drChild[f_parentkey].ToString() + drChild[f_key].ToString() + "_";
                //调用，遍历子树
                CreateNode(dt, f_key, f_parentkey, location, f_text, code, parentid, treeNodeChild, datatable);
            }
        }
       
        //GetNodesSim 方法
        //获取选中节点的车辆信息
        public ArrayList GetNodesSim()
        {

            // Collects, in tree order, the Tag of every checked leaf whose Tag is non-empty. Group
            // nodes are skipped whatever their check state, so checking a group only counts
            // through the leaves that setChildNodeCheckedState ticked. The list is empty, not
            // null, when nothing is checked.
            ArrayList sbsim = new ArrayList();
            TreeNodeCollection col1 = tvUserCar.Nodes;
            if (col1 != null)
            {
                for (int i = 0; i < col1.Count; i++)
                {
                    TreeNode n1 = col1[i];
                    // A top-level node with children is walked by GetTreeNodes1. A childless
                    // top-level node, such as the placeholder root with its empty tag, is tested
                    // here directly.
                    if (n1.Nodes.Count > 0)
                    {
                        GetTreeNodes1(n1, sbsim);
                    }
                    else
                    {
                        if (n1.Checked)
                        {
                             if (n1.Tag != null)
                        {

                            if (!n1.Tag.ToString().Equals(""))
                            {
                                sbsim.Add(n1.Tag);
                            }
                        }
                        }
                       
                    }
                }
            }
            return sbsim;
        }
       
        private void recursionsim(TreeNode ptn, DataTable datatable)
        {
            // For each child, cars whose treecode equals the child's tag exactly are added as
            // leaves, with showcarcode as text, sim as Tag and image 1. Because the match is
            // exact, a car appears only under the department whose code equals its treecode, even
            // though CreateNode's counts use a prefix.
            foreach (TreeNode tn in ptn.Nodes)
            {
                try
                {
                    try
                    {
                        // "09" marks the unclassified node from initTree. Its children come from
                        // loadTreeMenu2 instead of treecode matching.
                        if (!tn.Tag.ToString().Equals("09"))
                        {
                            DataRow[] dr = datatable.Select(" treecode ='" + tn.Tag.ToString() + "'");
                            foreach (DataRow dr2 in dr)
                            {
                                TreeNode car = new TreeNode();
                                car.Text = dr2["showcarcode"].ToString();
                                car.Tag = dr2["sim"].ToString();
                                car.ImageIndex = 1;
                                car.SelectedImageIndex = 1;
                                tn.Nodes.Add(car);

                            }
                        }
                        else
                        {
                            //加载清除未分类车辆之前的还是放上去。在放上去的时候，要进行拆分
                                loadTreeMenu2(tn, datatable);
                        }
                    }
                    catch
                    {
                    }

                    // Every child that now has children is walked the same way, including nodes
                    // that just received car leaves. Each car leaf's sim is then used as a
                    // treecode filter. Because the inner catch swallows errors, a node whose Tag
                    // is null is still descended into.
                    if (tn.Nodes.Count > 0)
                    {
                        recursionsim(tn, datatable);
                    }
                    else
                    {
                        continue;
                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Fills the unclassified node with one child per unit name returned by
        /// publicVar.showCarstr. Each child is labelled "unit[n辆]" and tagged "子用户", and holds as
        /// car leaves the rows of datatable with no treecode and that UNITNAME.
        /// </summary>
        public void loadTreeMenu2(TreeNode pd, DataTable datatable)
        {
            string sql = "";

            sql = publicVar.showCarstr;
            DataSet ds2 = publicVar.mySql.GetDataSet(sql, "tcars");
            // The loop bound is the row count from a second run of the same query, while rows are
            // read by index from the first run's DataSet.
            int k2 = publicVar.mySql.GetRowCount(sql);
            for (int j = 0; j < k2; j++)
            {

                //子用户名
                string unitname = ds2.Tables[0].Rows[j][0].ToString();
                DataRow[] dt2 = datatable.Select("  ISNULL(treecode,'NULL')='NULL'   and  UNITNAME='" + SqlText(unitname) + "'");
                TreeNode tn = new TreeNode();
                // This label puts 辆 inside the brackets, unlike the "[n]辆" form used elsewhere.
                // Code that strips counts splits at '[' and so works with both forms.
                tn.Text = unitname + "[" + dt2.Length.ToString() + "辆]";
                tn.Tag = "子用户";
                foreach (DataRow dr2 in dt2)
                {
                TreeNode car = new TreeNode();
                car.Text = dr2["showcarcode"].ToString();
                car.Tag = dr2["sim"].ToString();
                car.ImageIndex = 1;
                car.SelectedImageIndex = 1;
                tn.Nodes.Add(car);

                }
                //包含这个子用户名的节点
                pd.Nodes.Add(tn);
                // Expanded once per unit node added; with no unit names, the unclassified node is
                // left as it was.
                pd.Expand();
                
            }
        }

        private void recursionsimNull(TreeNode ptn)
        {
            foreach (TreeNode tn in ptn.Nodes)
            {
                if (tn.Nodes.Count > 0)
                {
                    // The label is cut at the first '[', so "X[5]辆" keeps "X" and gets a new
                    // bracketed count. Only groups with a child tagged with a "1" prefix, whose
                    // own tag lacks that prefix, are relabelled.
                    string[] tempInt = tn.Text.Split('[');
                    try
                    {
                        string path = tn.FullPath;
                        for (int i = 0; i < tn.Nodes.Count; i++)
                        {
                            if (tn.Nodes[i].Tag.ToString().StartsWith("1"))
                                if (!tn.Tag.ToString().StartsWith("1"))
                                {
                                    // The count is all descendants minus the direct children,
                                    // which gives the leaves under child groups: two child groups
                                    // holding 3 and 4 cars give 9 - 2 = 7. When every child is a
                                    // leaf, the difference is 0 and the number of direct children
                                    // is used instead.
                                    int count = tn.GetNodeCount(true) - tn.GetNodeCount(false);
                                    if (count == 0)
                                        count = tn.GetNodeCount(false);
                                    tn.Text = tempInt[0] + "[" + count.ToString() + "]辆";
                                }
                        }
                    }
                    catch
                    {
                    }
                    recursionsimNull(tn);
                }
            }
        }
        /// <summary>
        /// 树形结构设计中，高级树岭条件未到2012-04-24，这个没有被调用
        /// </summary>
        private void initTree()
        {
            tvUserCar.Nodes.Clear();
            string sql = "Select t.carcode,t.sim  from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.loginname) + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null )";
            TreeNode tn = new TreeNode();
            tn.Text = "车辆列表";
            if (publicVar.mySql.GetRowCount(sql) > 0)
            {
                int j = publicVar.mySql.GetRowCount(sql);
                DataSet ds2 = publicVar.mySql.GetDataSet(sql, "tcars");
                for (int i = 0; i < j; i++)
                {
                    DataRow drr = ds2.Tables[0].Rows[i];
                    TreeNode n = new TreeNode();
                    n.Text = drr["CARCODE"].ToString();
                    n.Tag = drr["SIM"].ToString();
                    tn.Nodes.Add(n);
                }
                tvUserCar.Nodes.Add(tn);
                tvUserCar.Nodes[0].Expand();
                publicVar.carcount = j.ToString();
            }
        }

        /// <summary>
        /// 树形车辆列表加载(对客户端)
        /// 单用户端
        /// </summary>
        /// <param name="userid">登录用户名</param>
        private void loadtree(string userid)
        {
            try
            {
                // Cleared up front, and the root is added only at the end. If any query below
                // throws, the catch reports it and the tree stays empty.
                tvUserCar.Nodes.Clear();

                TreeNode treeNode = new TreeNode();
                treeNode.Text = "车辆列表";

                //分组数据
                string strt = "select lx from (select substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath)) as lx from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "'  and t.carcode=b.carcode and (isdel<>'是' or isdel is null ) )T  group by lx ORDER BY LX DESC";
                DataSet ds = publicVar.mySql.GetDataSet(strt, "tcars");
                // Rows with an empty or NULL group value can yield more than one row. This flag
                // makes sure the 公安车辆 group is built for the first of them only.
                bool gongan = false;
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {                    
                    DataRow drr = ds.Tables[0].Rows[j];
                    string typeid = drr[0].ToString().Trim();//类型名称
                    string txt = typeid;

                        // Empty or null types, which may come as two rows, all go under the
                        // single "公安车辆" group built below.
                        if (typeid.Length > 0)
                        {
                            //组名
                            string strt2 = "select count(*) from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode  and (isdel<>'是' or isdel is null )  and  substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='" + SqlText(typeid) + "'";
                        // The first column of the first row of the count query gives the number of
                        // cars in this group for the label.
                        DataRow drrt = publicVar.mySql.GetRowRecord(strt2);
                            txt = typeid + "[" + drrt[0].ToString() + "辆]";
                            TreeNode node = new TreeNode(txt);

                            //子用户数据
                            string strt3 = "select UNITNAME  from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode  and (isdel<>'是' or isdel is null )  and  substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='" + SqlText(typeid) + "' group by UNITNAME ";
                            // One node is made per distinct UNITNAME in the group. Each unit runs
                            // its own count query and its own car query.
                            DataSet ds2 = publicVar.mySql.GetDataSet(strt3, "aa");
                            for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                            {
                                DataRow dr = ds2.Tables[0].Rows[i];
                                string unitname = dr[0].ToString().Trim(); //子用户名

                                string strttt = "select count(*)  from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null )  and  UNITNAME='" + SqlText(unitname) + "'   and  substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='" + SqlText(typeid) + "'";
                                    DataRow drrttt = publicVar.mySql.GetRowRecord(strttt);
                                TreeNode n1 = new TreeNode(unitname + "[" + drrttt[0].ToString() + "辆]");
                                // Unit nodes carry the tag 子用户 like group nodes. This is how
                                // getPtn tells them apart from car leaves when a unit with no cars
                                // is itself a leaf.
                                n1.Tag = "子用户";

                                    string strt33 = "Select  t.carcode,t.sim ,t.unitname from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null )  and UNITNAME='" + SqlText(unitname) + "'  and  substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='" + SqlText(typeid) + "' order by  t.carcode";
                                    // Cars come ordered by carcode. Each leaf shows the trimmed
                                    // carcode and keeps the sim as Tag, which is the key the click
                                    // handlers look up in publicVar.ReceiveInfosim.
                                    DataSet ds3 = publicVar.mySql.GetDataSet(strt33, "aa");
                                    for (int k = 0; k < ds3.Tables[0].Rows.Count; k++)
                                    {
                                        TreeNode n2 = new TreeNode();
                                    n2.ImageIndex = 1;
                                    n2.SelectedImageIndex = 1;
                                    DataRow dr3 = ds3.Tables[0].Rows[k];
                                        n2.Text = dr3[0].ToString().Trim();
                                        n2.Tag = dr3[1].ToString();
                                        n1.Nodes.Add(n2);
                                    }
                                node.Nodes.Add(n1);
                            }
                            node.Tag = "子用户";
                            treeNode.Nodes.Add(node);

                        }
                        else if (!gongan)
                        {//组名
                            gongan = true;
                            // The empty-group branch repeats the group, unit and car queries, with
                            // the typepath test replaced by "empty string or NULL", and labels the
                            // group 公安车辆.
                            string strt2 = "select count(*) from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null )  and (substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='' or substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath)) is NULL)";
                            typeid = "公安车辆";
                            DataRow drrt = publicVar.mySql.GetRowRecord(strt2);
                            txt = typeid + "[" + drrt[0].ToString() + "辆]";
                            TreeNode node = new TreeNode(txt);

                            //子用户数据
                             node.Tag = "子用户";
                            string strt3 = "select UNITNAME from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null )  and  (substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='' or substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath)) is NULL)  group by UNITNAME";
                            DataSet ds2 = publicVar.mySql.GetDataSet(strt3, "aa");
                            for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                            {
                                DataRow dr = ds2.Tables[0].Rows[i];
                                string unitname = dr[0].ToString().Trim(); //子用户名


                                string strttt = "select count(*) from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode  and (isdel<>'是' or isdel is null )  and  UNITNAME='" + SqlText(unitname) + "' and (substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='' or substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath)) is NULL)";
                                DataRow drrttt = publicVar.mySql.GetRowRecord(strttt);
                                TreeNode n1 = new TreeNode(unitname + "[" + drrttt[0].ToString() + "辆]");
                                n1.Tag = "子用户";

                                string strt33 = "Select  t.carcode,t.sim ,t.unitname from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and (isdel<>'是' or isdel is null )  and t.carcode=b.carcode  and UNITNAME='" + SqlText(unitname) + "' and (substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath))='' or substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath)) is NULL)  order by  t.carcode";
                                    DataSet ds3 = publicVar.mySql.GetDataSet(strt33, "aa");
                                    for (int k = 0; k < ds3.Tables[0].Rows.Count; k++)
                                    {
                                        TreeNode n2 = new TreeNode();
                                    n2.ImageIndex = 1;
                                    n2.SelectedImageIndex = 1;
                                    DataRow dr3 = ds3.Tables[0].Rows[k];
                                        n2.Text = dr3[0].ToString().Trim();
                                        n2.Tag = dr3[1].ToString();
                                        n1.Nodes.Add(n2);
                                    }
                                node.Nodes.Add(n1);
                            }
                            treeNode.Nodes.Add(node);
                            treeNode.Expand();
                        }                    
                }

                tvUserCar.Nodes.Add(treeNode);
               // The root total counts the non-deleted cars linked to publicVar.loginname. The
               // same number goes into the root label and into publicVar.carcount.
               string ssss = "select count(*) from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.loginname) + "'and (isdel<>'是' or isdel is null )  and t.carcode=b.carcode";
               DataRow drr1 = publicVar.mySql.GetRowRecord(ssss);
               treeNode.Text = publicVar.loginname + "车辆列表 [" + drr1[0].ToString() + "辆]";
               publicVar.carcount = drr1[0].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载车辆列表时发生错误：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void GetTreeNodes1(TreeNode treeNode, ArrayList sbsim)
        {
            // Walks the subtree depth-first, adding the Tag object of each checked leaf that has a
            // non-null, non-empty Tag, in display order. Checked groups add nothing themselves.
            for (int k = 0; k < treeNode.Nodes.Count; k++)
            {
                TreeNode n1 = treeNode.Nodes[k];
                if (n1.Nodes.Count > 0)
                {
                    GetTreeNodes1(n1, sbsim);
                }
                else
                {
                    if (n1.Checked)
                    {
                        if (n1.Tag != null)
                    {
                        if (!n1.Tag.Equals(""))
                        {
                            sbsim.Add(n1.Tag);
                        }
                    }

                    }
                   
                }
            }
        }

        public ArrayList GetNodesCar()
        {
            // Same walk and filters as GetNodesSim, but the list holds each checked leaf's Text,
            // its carcode or showcarcode. The Tag test still drops leaves without a tag.
            ArrayList sbsim = new ArrayList();
            TreeNodeCollection col1 = tvUserCar.Nodes;
            if (col1 != null)
            {
                for (int i = 0; i < col1.Count; i++)
                {
                    TreeNode n1 = col1[i];
                    if (n1.Nodes.Count > 0)
                    {
                        GetTreeNodes2(n1, sbsim);
                    }
                    else
                    {
                        if (n1.Checked)
                        {
                        if (n1.Tag != null)
                        {
                            if (!n1.Tag.ToString().Equals(""))
                            {
                                sbsim.Add(n1.Text);
                            }
                        }

                        }
                       
                    }
                }
            }
            return sbsim;
        }

        private void GetTreeNodes2(TreeNode treeNode, ArrayList sbsim)
        {
            // Mirror of GetTreeNodes1 that adds leaf Text instead of Tag.
            for (int k = 0; k < treeNode.Nodes.Count; k++)
            {
                TreeNode n1 = treeNode.Nodes[k];
                if (n1.Nodes.Count > 0)
                {
                    GetTreeNodes2(n1, sbsim);
                }
                else
                {
                    if (n1.Checked)
                    {
                        if (n1.Tag != null)
                        {
                            if (!n1.Tag.ToString().Equals(""))
                            {
                                sbsim.Add(n1.Text);
                            }
                        }

                    }
                    
                }
            }
        }

        private void setParentNodeCheckedState(TreeNode currNode, bool state)
        {
            // Sets every ancestor up to and including the top node: for root → A → B → leaf it
            // sets B, then A, then root. The caller must first make sure the node has a parent,
            // since otherwise parentNode is null.
            TreeNode parentNode = currNode.Parent;
            parentNode.Checked = state;

            if (currNode.Parent.Parent != null)
            {
                setParentNodeCheckedState(currNode.Parent, state);
            }
        }

        //方法
        //对树节点方法
        private void setChildNodeCheckedState(TreeNode currNode, bool state)
        {
            // Applies the state to every descendant, depth-first. A leaf ends the recursion
            // because its collection is empty.
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
                foreach (TreeNode tn in nodes)
                {
                    tn.Checked = state;
                    setChildNodeCheckedState(tn, state);
                }
        }

        private void frmCar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding the form keeps the instance cached in fcar usable.
            // getForm can keep returning it, and the tree needs no rebuild.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Names tabPage2 after publicVar.jkcarlist, adds it to tabControl1 if it is missing, and
        /// resets layer 1 of the monitoring map. It finally selects tab index 1. Every failure is
        /// swallowed or written to the console.
        /// </summary>
        public void jkong(string strs)
        {
            try            {                
                String[] sims = strs.Split(',');
                try               {                    
                    FormMain.getForm().tabPage2.Text = publicVar.jkcarlist + "监控";
                    if (!FormMain.getForm().tabControl1.TabPages.Contains(FormMain.getForm().tabPage2))
                    {
                        FormMain.getForm().tabControl1.TabPages.Add(FormMain.getForm().tabPage2);
                        // Index 2 is selected only when the page had to be added; index 1 is
                        // selected at the end either way.
                        FormMain.getForm().tabControl1.SelectedIndex = 2;
                    }
                    try
                    {
                        try
                        {
                            // Layer 1 is removed first, so the name test below looks at the layer
                            // that was second before the removal. When that is not a temp layer, a
                            // new "templayer" is created at position 1 with bold, overlapping,
                            // duplicate-allowed auto labels.
                            mapjk.getFrom().mapMain.Layers.Remove(1);
                            if (!mapjk.getFrom().mapMain.Layers.Item(1).Name.StartsWith("templayer"))
                            {
                                mapjk.getFrom().mapMain.Layers.CreateLayer("templayer", null, 1, 64, mapjk.getFrom().mapMain.NumericCoordSys);
                                mapjk.getFrom().mapMain.Layers.Item(1).AutoLabel = true;
                                mapjk.getFrom().mapMain.Layers.Item(1).LabelProperties.Duplicate = true;
                                mapjk.getFrom().mapMain.Layers.Item(1).LabelProperties.Overlap = true;
                                mapjk.getFrom().mapMain.Layers.Item(1).LabelProperties.Style.TextFont.Bold = true;
                            }
                        }
                        catch { }
                    }
                    catch { }
                    FormMain.getForm().tabPage2.Show();
                    try
                    {
                        FormMain.getForm().tabControl1.SelectedIndex = 1;
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            catch
            {
            }
        }

        //tvUserCar_NodeMouseDoubleClick 方法
        //车辆树形展示上的一个双击事件
        private void tvUserCar_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The leaf test uses SelectedNode, which tvUserCar_MouseDown has already set to the
            // node under the pointer, while the lookup key is the clicked node's trimmed Tag. A
            // leaf with an entry in publicVar.ReceiveInfosim is drawn on the map by its carcode, a
            // leaf without one gets a message, and groups are ignored.
            try
            {
                TreeNode ptn = tvUserCar.SelectedNode;
                if (ptn.Nodes.Count == 0)
                {
                    ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfosim[e.Node.Tag.ToString().Trim()];
                    if (rec == null)
                    {
                        MessageBox.Show("本次操作没有查找到符合的车辆！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                     map.getFrom().CreatMapbmp(rec.carcode);
                }
            }
            catch { }
        }
        /// <summary>
        /// 得到方向
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        public string getDirectCH(int direct)
        {
            // Maps a heading in degrees to one of eight names. Each cardinal name owns a window of
            // 10 degrees either side, boundaries included, and the diagonals own the open ranges
            // between them. So 10 is 北, 11 is 东北, 80 is 东 and 350 is 北. Every integer lands in
            // some branch; negatives and values of 350 and above give 北.
            string str = "";
            try
            {
                if (direct >= 350 || direct <= 10)
                    str = "北";
                else if (direct > 10 && direct < 80)
                    str = "东北";
                else if (direct >= 80 && direct <= 100)
                    str = "东";
                else if (direct > 100 && direct < 170)
                    str = "东南";
                else if (direct >= 170 && direct <= 190)
                    str = "南";
                else if (direct > 190 && direct < 260)
                    str = "西南";
                else if (direct >= 260 && direct <= 280)
                    str = "西";
                else if (direct > 280 && direct < 350)
                    str = "西北";
                return str;
            }
            catch
            {
                return str;
            }
        }
        /// <summary>
        /// Acts only on a non-null rec whose lon string is shorter than 5 characters. It then looks
        /// for the car's newest history row. When one is found, it overwrites position, speed,
        /// heading, update time and state, sets outlineFlag, and marks the car 离线.
        /// </summary>
        public void lastmsg(ReceiveMsg rec)
        {
            MsgType mt = new MsgType();
            DataRow dr;
            if (rec != null)
            {
                if (rec.lon.Length < 5)
                {//定位新车获取最近一次定位信息加
                    // A TVhlStatus row with status 0 for this carcode and sim supplies
                    // outlinetime, which picks the month table to search.
                    string sql = "select outlinetime from TVhlStatus where status=0 and (vehicleno='" + SqlText(rec.carcode) + "' and sim='" + SqlText(rec.simm) + "')";
                    dr = publicVar.mySql.GetRowRecord(sql);

                    if (dr != null)
                    {//掉线的情况，目前只算最近三个月的情况
                        String sDate = dr["outlinetime"].ToString().Trim();
                        // The table name is HISTORYINFO followed by the four-digit year and
                        // two-digit month of outlinetime.
                        string tabl1 = "HISTORYINFO" + DateTime.Parse(sDate).ToString("yyyyMM");
                        // top 1 with alarmtime descending gives the newest row, and rows with
                        // SPEED of 250 or more are skipped.
                        sql = "select top 1 * from " + tabl1 + " where vehicleno='" + SqlText(rec.carcode) + "' AND SPEED<250 order by alarmtime desc";
                        dr = publicVar.mySql.GetRowRecord(sql);
                        if (dr != null)
                        {
                            rec.outlineFlag = true;
                            rec.updatetime = dr["alarmtime"].ToString().Trim();
                            rec.lon = dr["LONGITUDE"].ToString().Trim();
                            rec.lat = dr["LATITUDE"].ToString().Trim();
                            rec.speed = dr["SPEED"].ToString().Trim();
                            rec.fangxing = getDirectCH(int.Parse(dr["DIRECTION"].ToString().Trim()));
                            string status = dr["STATUS"].ToString().Trim();
                            string weizhi = rec.weizhi;
                            // Only this branch looks up an address, and only when the stored
                            // weizhi is shorter than 10 characters. An empty lookup result leaves
                            // the old value.
                            if (rec.weizhi.Length < 10)
                            {
                                weizhi = UserFun.GetAddressFromLL(rec.lat, rec.lon);
                                if (weizhi.Length > 0)
                                    rec.weizhi = weizhi;
                            }
                            rec.xingshi = "离线";

                            try
                            {
                                // A status wrapped like "(a,b)#" is reduced to "a,b". The leading
                                // parenthesis is cut, ')' and '#' become spaces, and the ends are
                                // trimmed.
                                if (status.StartsWith("("))
                                {
                                    status = status.Substring(1);
                                    status = status.Replace(')', ' ').Replace('#', ' ').Trim();
                                }
                            }
                            catch
                            {
                            }
                            String[] strstate = status.Split(',');
                            String ss = "";
                            try
                            {
                                string temp = "";
                                for (int i = 0; i < strstate.Length; i++)
                                {
                                    temp = "";
                                    // SB is tested before S because an SB token also starts with S
                                    // and would otherwise go to GetSubType. Tokens starting with B
                                    // go to GetBType.
                                    if (strstate[i].ToString().StartsWith("SB"))
                                    {
                                        temp = mt.GetSBType(strstate[i].Trim());
                                    }
                                    else
                                    {
                                        if (strstate[i].ToString().StartsWith("S"))
                                            temp = mt.GetSubType(strstate[i].Trim());
                                        else if (strstate[i].ToString().StartsWith("B"))
                                        {
                                            temp = mt.GetBType(strstate[i].Trim());
                                        }
                                    }
                                    // A token matching none of the prefixes adds no text.
                                    ss = ss + temp + " ";
                                }

                            }
                            catch
                            {
                            }
                            // The state text has a space after every token, so two tokens give
                            // "text1 text2 ".
                            rec.state = ss;
                        }
                    }
                    else
                    {
                        // Without a status row, the search runs over the current month, then one
                        // month back, then two months back. It stops at the first table with a
                        // matching row.
                        DateTime dat = System.DateTime.Now;
                        String sDate = dat.ToString();
                        string tabl1 = "HISTORYINFO" + DateTime.Parse(sDate).ToString("yyyyMM");
                        // These fallback queries also require LONGITUDE > 0, which the outlinetime
                        // query does not.
                        sql = "select top 1 * from " + tabl1 + " where vehicleno='" + SqlText(rec.carcode) + "'AND SPEED<250  AND LONGITUDE>0 order by alarmtime desc";
                        dr = publicVar.mySql.GetRowRecord(sql);
                        if (dr != null)
                        {
                            rec.outlineFlag = true;
                            rec.updatetime = dr["alarmtime"].ToString().Trim();
                            rec.lon = dr["LONGITUDE"].ToString().Trim();
                            rec.lat = dr["LATITUDE"].ToString().Trim();
                            rec.speed = dr["SPEED"].ToString().Trim();
                            rec.fangxing = getDirectCH(int.Parse(dr["DIRECTION"].ToString().Trim()));
                            string status = dr["STATUS"].ToString().Trim();
                            string weizhi = rec.weizhi;
                            // This branch and the later fallbacks do not look up an address, so
                            // rec.weizhi keeps whatever it held.
                            rec.xingshi = "离线";

                            try
                            {
                                if (status.StartsWith("("))
                                {
                                    status = status.Substring(1);
                                    status = status.Replace(')', ' ').Replace('#', ' ').Trim();
                                }
                            }
                            catch
                            {
                            }
                            String[] strstate = status.Split(',');
                            String ss = "";
                            try
                            {
                                string temp = "";
                                for (int i = 0; i < strstate.Length; i++)
                                {
                                    temp = "";
                                    if (strstate[i].ToString().StartsWith("SB"))
                                    {
                                        temp = mt.GetSBType(strstate[i].Trim());
                                    }
                                    else
                                    {
                                        if (strstate[i].ToString().StartsWith("S"))
                                            temp = mt.GetSubType(strstate[i].Trim());
                                        else if (strstate[i].ToString().StartsWith("B"))
                                        {
                                            temp = mt.GetBType(strstate[i].Trim());
                                        }
                                    }
                                    ss = ss + temp + " ";
                                }

                            }
                            catch
                            {
                            }
                            rec.state = ss;
                        }
                        else
                        {
                            dat = System.DateTime.Now;
                            // AddMonths handles the year change, so in January the table searched
                            // is December of the previous year.
                            dat = dat.AddMonths(-1);
                            sDate = dat.ToString();
                            string tabl2 = "HISTORYINFO" + DateTime.Parse(sDate).ToString("yyyyMM");
                            sql = "select top 1 * from " + tabl2 + " where vehicleno='" + SqlText(rec.carcode) + "'AND SPEED<250  AND LONGITUDE>0 order by alarmtime desc";
                            dr = publicVar.mySql.GetRowRecord(sql);
                            if (dr != null)
                            {
                                rec.outlineFlag = true;
                                rec.updatetime = dr["alarmtime"].ToString().Trim();
                                rec.lon = dr["LONGITUDE"].ToString().Trim();
                                rec.lat = dr["LATITUDE"].ToString().Trim();
                                rec.speed = dr["SPEED"].ToString().Trim();
                                rec.fangxing = getDirectCH(int.Parse(dr["DIRECTION"].ToString().Trim()));
                                string status = dr["STATUS"].ToString().Trim();
                                string weizhi = rec.weizhi;
                                rec.xingshi = "离线";

                                try
                                {
                                    if (status.StartsWith("("))
                                    {
                                        status = status.Substring(1);
                                        status = status.Replace(')', ' ').Replace('#', ' ').Trim();
                                    }
                                }
                                catch
                                {
                                }
                                String[] strstate = status.Split(',');
                                String ss = "";
                                try
                                {
                                    string temp = "";
                                    for (int i = 0; i < strstate.Length; i++)
                                    {
                                        temp = "";
                                        if (strstate[i].ToString().StartsWith("SB"))
                                        {
                                            temp = mt.GetSBType(strstate[i].Trim());
                                        }
                                        else
                                        {
                                            if (strstate[i].ToString().StartsWith("S"))
                                                temp = mt.GetSubType(strstate[i].Trim());
                                            else if (strstate[i].ToString().StartsWith("B"))
                                            {
                                                temp = mt.GetBType(strstate[i].Trim());
                                            }
                                        }
                                        ss = ss + temp + " ";
                                    }

                                }
                                catch
                                {
                                }
                                rec.state = ss;
                            }
                            else
                            {
                                dat = System.DateTime.Now;
                                // This is the last table tried. If it has no row either, rec is
                                // left unchanged and outlineFlag stays as it was.
                                dat = dat.AddMonths(-2);
                                sDate = dat.ToString();
                                string tabl3 = "HISTORYINFO" + DateTime.Parse(sDate).ToString("yyyyMM");
                                sql = "select top 1 * from " + tabl3 + " where vehicleno='" + SqlText(rec.carcode) + "'AND SPEED<250  AND LONGITUDE>0 order by alarmtime desc";
                                dr = publicVar.mySql.GetRowRecord(sql);
                                if (dr != null)
                                {
                                    rec.outlineFlag = true;
                                    rec.updatetime = dr["alarmtime"].ToString().Trim();
                                    rec.lon = dr["LONGITUDE"].ToString().Trim();
                                    rec.lat = dr["LATITUDE"].ToString().Trim();
                                    rec.speed = dr["SPEED"].ToString().Trim();
                                    rec.fangxing = getDirectCH(int.Parse(dr["DIRECTION"].ToString().Trim()));
                                    string status = dr["STATUS"].ToString().Trim();
                                    string weizhi = rec.weizhi;
                                    rec.xingshi = "离线";

                                    try
                                    {
                                        if (status.StartsWith("("))
                                        {
                                            status = status.Substring(1);
                                            status = status.Replace(')', ' ').Replace('#', ' ').Trim();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    String[] strstate = status.Split(',');
                                    String ss = "";
                                    try
                                    {
                                        string temp = "";
                                        for (int i = 0; i < strstate.Length; i++)
                                        {
                                            temp = "";
                                            if (strstate[i].ToString().StartsWith("SB"))
                                            {
                                                temp = mt.GetSBType(strstate[i].Trim());
                                            }
                                            else
                                            {
                                                if (strstate[i].ToString().StartsWith("S"))
                                                    temp = mt.GetSubType(strstate[i].Trim());
                                                else if (strstate[i].ToString().StartsWith("B"))
                                                {
                                                    temp = mt.GetBType(strstate[i].Trim());
                                                }
                                            }
                                            ss = ss + temp + " ";
                                        }

                                    }
                                    catch
                                    {
                                    }
                                    rec.state = ss;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 查找
        /// </summary>
        private void findlist(ListView lv, string code, bool check)
        {
            // A blank or whitespace-only code shows a prompt. Otherwise FindLivAndTv.FindCarNo is
            // constructed over the ListView and does its work in the constructor, with failures
            // swallowed.
            if (code.Trim().Equals(""))
            {
                MessageBox.Show("请先填写车牌号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //根据车牌号查找树节点
                try
                {
                    FindLivAndTv.FindCarNo fcn = new FindLivAndTv.FindCarNo(lv, code, check);
                }
                catch
                {
                }
            }
        }

        //根据treeName就是树控件名，遍历里面所有子节点
        public void getPtn(TreeNode ptn)
        {
            // Appends to the static sb the part before '[' of each leaf label whose Tag is not
            // 子用户, separated by commas. sb must exist first, and GetCarMsg creates it. Leaves "A1"
            // and "B2" give "A1,B2".
            foreach (TreeNode tn in ptn.Nodes)
            {
                if (tn.Nodes.Count > 0)
                {
                    getPtn(tn);
                }
                else
                {
                    string[] tempInt = tn.Text.Split('[');
                    if (!tn.Tag.ToString().Equals("子用户"))
                    {
                        if (sb.ToString().Equals(""))
                        {
                            sb.Append(tempInt[0]);
                        }
                        else
                        {
                            sb.Append("," + tempInt[0]);
                        }
                    }
                }
            }
        }

        //GetCarMsg 方法
        //取得所有车辆信息
        private static StringBuilder sb;
        /// <summary>
        /// Applies a group node's check state to every car under it. Checked cars have their symbol
        /// moved on the main map; unchecked ones have it cleared with ClearSymbol.
        /// </summary>
        private void GetCarMsg(TreeNode tnn)
        {
            try
            {
                //显示所有子节点
                sb = new StringBuilder("");
                // sb is recreated just before the walk, so text from an earlier call cannot leak
                // into this one.
                getPtn(tnn);
                // Fewer than 3 collected characters ends the call, for example a single
                // two-character label.
                if (sb.Length < 3) return;
                String[] strs = sb.ToString().Split(',');

                for (int i = 0; i < strs.Length; i++)
                {
                    string sim = strs[i];

                    // Each label is used as a key into publicVar.ReceiveInfo, and labels without
                    // an entry are skipped.
                    ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[sim];
                    if (rec == null)
                    {
                        continue;
                    }
                    // As in showTreeNode, the flag is stored only on entries that have a latitude,
                    // while the map update below runs for every entry found.
                    if ((rec.lat != null) && (rec.lat.Length > 0))
                    {
                        rec.check = tnn.Checked;
                    }
                    if (tnn.Checked)
                    {
                        map.getFrom().MoveMapbmp(sim);
                    }
                    else
                    {
                        try
                        {
                            ClearSymbol ck = new ClearSymbol(map.getFrom().mapMain, sim, true);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
                sb = new StringBuilder("");
            }
            catch
            {
            }
        }

        private void tvUserCar_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only mouse-driven changes cascade. Setting Checked from code raises AfterCheck
                // again with a different action, so this test stops the cascades below from
                // re-triggering each other.
                if (e.Action == TreeViewAction.ByMouse)
                {
                    if (e.Node.Checked)
                    {
                        // Checking a node checks its whole subtree and leaves ancestors as they
                        // are. Unchecking clears the subtree and every ancestor, so after a mouse
                        // uncheck no ancestor stays checked.
                        setChildNodeCheckedState(e.Node, true);
                    }
                    else
                    {
                        setChildNodeCheckedState(e.Node, false);
                        if (e.Node.Parent != null)
                        {
                            setParentNodeCheckedState(e.Node, false);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the tree the same way frmCar_Load does, but without ExpandAll and without
        /// resetting publicVar.showCarstr. Callers therefore set publicVar.Table and showCarstr
        /// first.
        /// </summary>
        public void loadABC()
        {
            if (publicVar.menu)
            { //加载树
                loadTree_Tree(tvUserCar, publicVar.Table);
            }
            else
            {//没有加载树
                loadtree(publicVar.loginname);
            }
        }

        /// <summary>
        /// 更新车辆列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 刷新树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // Reloads publicVar.Table with every column of the user's non-deleted cars and resets
            // showCarstr, so loadABC rebuilds from fresh data.
            String sql = "select * from tcars t,tuserscars  b where t.carcode=b.carcode and b.userid='" + SqlText(publicVar.loginname) + "' and (isdel<>'是' or isdel is null ) ";
            publicVar.Table = publicVar.mySql.GetDataTable(sql, "aa");
            publicVar.showCarstr = "Select  t.unitname from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null ) and ISNULL(treecode,'NULL')='NULL'  group by t.unitname";
            try
            {
                loadABC();
            }
            catch
            {
            }    
        }

        private void 展开树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expands every level under the first top node only.
            tvUserCar.Nodes[0].ExpandAll();
        }

        private void 闭合树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CollapseAll followed by expanding the first top node leaves just its direct children
            // visible.
            tvUserCar.Nodes[0].TreeView.CollapseAll();
            tvUserCar.Nodes[0].Expand();
        }

        /// <summary>
        /// True while the last mouse press was a double click. BeforeExpand and BeforeCollapse
        /// cancel while it is set, so a double click on a group does not toggle it, and the next
        /// single press clears the flag.
        /// </summary>
        bool expandCollapse = false;

        private void tvUserCar_MouseDown(object sender, MouseEventArgs e)
        {
            expandCollapse = (e.Clicks > 1);

            Point ClickPoint = new Point(e.X, e.Y);

            TreeNode CurrentNode = tvUserCar.GetNodeAt(ClickPoint);

            if (CurrentNode != null)
            {
                // The node under the pointer is selected for any button. A right click therefore
                // selects the node that the context menu and the SelectedNode-based handlers then
                // act on.
                tvUserCar.SelectedNode = CurrentNode;
            }


        }

        private void tvUserCar_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Group nodes get contextMenuStrip2 (expand, collapse, refresh, query), and
                    // leaves get contextMenuStrip1 with the vehicle commands.
                    if (e.Node.Nodes.Count > 0)
                    {
                        tvUserCar.ContextMenuStrip = contextMenuStrip2;
                    }
                    else
                    {
                        tvUserCar.ContextMenuStrip = contextMenuStrip1;
                    }
                }
                // On any click, a group copies its leaves' check state into their ReceiveMsg
                // entries and hides FormMain.groupBox1. A leaf shows the box filled from its entry
                // in publicVar.ReceiveInfosim, which is null when the car has no entry.
                if (e.Node.Nodes.Count > 0)
                {
                    NodeCheck(e.Node);
                    FormMain.getForm().groupBox1.Visible = false;
                }
                else
                {
                    FormMain.getForm().groupBox1.Visible = true;
                   ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfosim[e.Node.Tag.ToString().Trim()];

                    FormMain.getForm().ShowGroupBox(rec);
                }
            }
            catch
            {
            }
        }
        //遍历获取选中车辆的信息
        private void NodeCheck(TreeNode pd)
        {
            // The whole walk shares one try, so a leaf with a null Tag stops the copy for the
            // nodes after it. Leaves without a ReceiveMsg are skipped.
            try
            {
                foreach (TreeNode tn in pd.Nodes)
                {
                    if (tn.Nodes.Count > 0)
                    {
                        NodeCheck(tn);
                    }
                    else
                    {
                        ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfosim[tn.Tag.ToString().Trim()];
                        if (rec != null)
                        {
                            rec.TreeNodeCheck = tn.Checked;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void tvUserCar_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // While expandCollapse is set, a double click cancels collapsing as well as expanding.
            e.Cancel = expandCollapse;
        }

        private void tvUserCar_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = expandCollapse;
        }

        //发送短信方法
        private void 发送短信ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            TreeView tv = tvUserCar;

            if (tv == null) return;
            // TagListChecked comes back empty when no car in the tree is checked, and then the
            // prompt is shown.
            FindLivAndTv.GetCarList cl = new FindLivAndTv.GetCarList(tv);
            string ss = cl.TagListChecked;
            if (ss.Equals(""))
            {
                MessageBox.Show("至少在车辆列表中选择一辆车！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        ////加载属性框的车辆信息
        // 界面上的查询车辆功能
        private void 查询车辆信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the checked leaves rather than the selected node, so the dialog covers
                // every ticked car.
                simsb = GetNodesSim();
                if ((simsb == null) || (simsb.Count < 1))
                {
                    MessageBox.Show("请至少选择一辆车");
                    return;
                }
                frmCarMsg carcont = new frmCarMsg();

                carcont.carCode = simsb;
                // The dialog is modal with this form as owner, so the tree cannot be used until it
                // closes.
                carcont.ShowDialog(this);
            }
            catch
            {
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // toolStripMenuItem4 is the 展开树 item in the group menu. It expands every node of the
            // tree, while 展开树ToolStripMenuItem_Click expands only under the first top node.
            tvUserCar.ExpandAll();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Wired to the 刷新树 item of the group menu. It performs the same reload of
            // publicVar.Table and showCarstr as 刷新树ToolStripMenuItem_Click before calling loadABC,
            // and swallows any rebuild error.
            String sql = "select * from tcars t,tuserscars  b where t.carcode=b.carcode and b.userid='" + SqlText(publicVar.loginname) + "' and (isdel<>'是' or isdel is null ) ";
            publicVar.Table = publicVar.mySql.GetDataTable(sql, "aa");
            publicVar.showCarstr = "Select  t.unitname from tcars t,tuserscars b where b.userid='" + SqlText(publicVar.userid) + "' and t.carcode=b.carcode  and (isdel<>'是' or isdel is null ) and ISNULL(treecode,'NULL')='NULL'  group by t.unitname"; 
            
            
            try
            {
                loadABC();
            }
            catch
            {
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Wired to 闭合树; same collapse as 闭合树ToolStripMenuItem_Click.
            tvUserCar.Nodes[0].TreeView.CollapseAll();
            tvUserCar.Nodes[0].Expand();
        }

        /// <summary>
        /// 单击树选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tvUserCar_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void toolStripButtonCloseCar_Click(object sender, EventArgs e)
        {
            // Hides FormMain.panelLeft and sets toolStrip2 to the opposite of the panel's
            // visibility. toolStripButton23 does the same.
            FormMain.getForm().panelLeft.Visible = false;
            FormMain.getForm().toolStrip2.Visible = !FormMain.getForm().panelLeft.Visible;
        }

        //关闭车辆窗体
        private void toolStripButton23_Click(object sender, EventArgs e)
        {
            FormMain.getForm().panelLeft.Visible = false;
            FormMain.getForm().toolStrip2.Visible = !FormMain.getForm().panelLeft.Visible;
        }

        private void frmCar_Shown(object sender, EventArgs e)
        {
            // Writes the time the form was first shown to the console.
            Console.WriteLine(DateTime.Now.ToString() + "车辆窗体加载完毕！");
        }

        private void 普通查找ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An exactly empty box only takes focus. Text of only spaces passes this test and
                // is then rejected by the length check after trimming.
                if (toolStriptextfindTreeview.Text.Equals(""))
                {
                    toolStriptextfindTreeview.Focus();
                    return;
                }
                if (toolStriptextfindTreeview.Text.Trim().Length < 2)
                {
                    MessageBox.Show("查询的关键字不能低于2位字符",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                TreeView tv = tvUserCar;

                if (tv == null) return;
                // FindCarNo works on the tree with the untrimmed text. The result is read back
                // through GetCarList as the checked cars in NoListChecked, and the count shown is
                // its comma-split length, so "A1,B2" gives 2.
                FindLivAndTv.FindCarNo fcn = new FindLivAndTv.FindCarNo(tv, toolStriptextfindTreeview.Text);
                FindLivAndTv.GetCarList cl = new FindLivAndTv.GetCarList(tv);
                if (cl.NoListChecked.Length < 1)
                {
                    MessageBox.Show("本次操作没有查到条件的车辆",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string[] noList = cl.NoListChecked.Split(',');
                
                MessageBox.Show("本次操作 共查到 "+ noList.Length +"辆符合条件的车辆。",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
            }
        }

        private void 组合查找ToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // Opens the combined search form without a modal loop, titled 查找车辆.
                velvaBex.信息管理.FormVehcileFull fvf = new velvaBex.信息管理.FormVehcileFull();
                fvf.Text = "查找车辆";
                fvf.Show();
        }

        //打点名命令
        private void 点名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like most handlers below, this passes true to a FormMain method; this form sends
            // nothing itself.
            FormMain.getForm().getgprs(true);
        }

        //加锁命令
        private void 车门加锁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().lockOn(true);
        }

        //解锁命令
        private void 解锁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().lockOff(true);
        }

        //拍照命令
        private void 拍照ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            FormMain.getForm().getPhone(true);
        }

        //发送调度消息
        private void 发送调度信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().SendSms(true);
        }

        //发送监听命令
        private void 发送监听命令ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().Tel_listen(true);
        }

        //区域设置
        private void 配置终端区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to 配置终端区域ToolStripMenuItem1, whose label covers both configuring and deleting
            // terminal areas.
            FormMain.getForm().SetArea(true);
        }

        //配置终端参数
        private void 配置终端参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().Gprs_Set(true);
        }

        //行走记录仪
        private void 行车记录仪查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().JLYSet(true);
        }

        //高级参数设置
        private void 高级参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 提问与回答ToolStripMenuItem_Click(object sender, EventArgs e)
        {//向驾驶员提问
            FormMain.getForm().QandA(true);
        }

        //数据下行
        private void 数据下行透传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().BM24(true);
        }

        //服务器运行
        private void 服务器运行硬件信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().BM25(true);
        }

        //事件项设置
        private void 事件项设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().EventSet(true);
        }

        //电子运单上报
        private void 电子运单上报ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        //存储多媒体数据上传命令
        private void 存储多媒体数据上传命令ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().MediaUp(true);
        }

        //存储多媒体数据检索
        private void 存储多媒体数据检索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().MediaSet(true);
        }

        //“信息点播/服务”菜单设置
        private void 信息点播菜单设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().MessageSet(true);
        }

        //电话本
        private void 电话本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().telBook(true);
        }

        //录音
        private void 录音ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().getVoide(true);
        }

        //终端控制
        private void 远程终端控制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().OperationSet(true);
        }

        //查询终端参数
        private void 查询终端参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().Gprs_Find(true);
        }

        private void tvUserCar_Click(object sender, EventArgs e)
        {
            // The group menu is the default. It is swapped for the vehicle menu only when a leaf
            // is selected, and that leaf's text is also copied into FormPosition's toolLvkeytext
            // box.
            tvUserCar.ContextMenuStrip = contextMenuStrip2;
            if (tvUserCar.SelectedNode == null)
            {
                tvUserCar.ContextMenuStrip = contextMenuStrip2;
            }
            else
            {
                if (tvUserCar.SelectedNode.Nodes.Count < 1)
                {
                    FormPosition.getForm().toolLvkeytext.Text = tvUserCar.SelectedNode.Text;
                    tvUserCar.ContextMenuStrip = contextMenuStrip1;
                }
            }
        }

        //分道路的限速车辆管理
        private void 分道路限速监控管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the road speed form without a modal loop, so several can be open at once.
            FormDaolu fdl = new FormDaolu();
            fdl.Show();
        }

        //读取并播放3g视频
        private void 打开3GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any selected node is accepted, so a group label can also end up in txtVehCode.
                TreeNode tn = tvUserCar.SelectedNode;
                if (tn != null)
                {
                    Form3G plLive4Channel = new Form3G();
                    plLive4Channel.txtVehCode.Text = tn.Text.Trim();
                    plLive4Channel.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //启动3g视频传输
        private void 启动3G视频传输ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The start and stop items differ only in the second argument: 2 here and 3 for stop.
            // Both send the media server address and port from publicVar.
            FormMain.getForm().Gps3GSet(true, 2, publicVar.mediaServerIp, publicVar.mediaServerPort);
        }

        //停止3g视频传输
        private void 停止3G视频传输ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().Gps3GSet(true, 3, publicVar.mediaServerIp, publicVar.mediaServerPort);
        }

        private void 配置系统区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().SysArea(true);
        }

        private void 删除系统区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().jieChusysArea(true);
        }

        private void 配置终端线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormMain.getForm().Xianlu(true);
        }

        private void 配置系统线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().SysXianlu(true);
        }

        private void 删除系统线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().jiechuSysXianlu(true);
        }

        private void 轨迹回放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The replay form gets the node text in comboBox1 and the trimmed Tag as simm.
                // Failures, such as a node with no Tag, are swallowed.
                TreeNode tn = tvUserCar.SelectedNode;
                if (tn != null)
                {
                    FrmTrackReplay ftr = new FrmTrackReplay();
                    ftr.comboBox1.Text = tn.Text;
                    ftr.simm = tn.Tag.ToString().Trim();
                    ftr.Show();
                }
            }
            catch
            {
            }
        }

        private void 车辆跟踪ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().TrackOn(true);
        }

        private void 本地存储ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().showHistoryPic();
        }

        private void 服务器存储ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().showHistoryPic_Sql();
        }

        private void 获取Google地址ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, the selected node's text is the key into publicVar.ReceiveInfo.
            // The address replaces weizhi only when non-empty, but weizhitime is stamped either
            // way once an entry is found.
            if (MessageBox.Show("每个IP地址每天只能使用2000次,你确定要使用么？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[(tvUserCar.SelectedNode).Text];
                    if (rec != null)
                    {
                        string weizhi = UserFun.GetAddressFromLL(rec.lat, rec.lon);
                        if (weizhi.Length > 0)
                            rec.weizhi = weizhi;
                        rec.weizhitime = DateTime.Now;
                    }
                }
                catch
                {
                }
            }
        }

        private void 解除报警ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node's trimmed Tag becomes the second comma field of the string
                // sent through userSock. With no selection, the exception is swallowed and nothing
                // is sent.
                userSock.getUserSock().mysendb("*HQ," + tvUserCar.SelectedNode.Tag.ToString().Trim() + ",BM03,1,#");
            }
            catch
            {
            }
        }

        private void 与政府平台的连接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMain.getForm().zhengfulink(true);
        }

        private void 所有圆形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = tvUserCar.SelectedNode;
            // With no selected node, nothing happens, not even the confirmation.
            if (tn == null) return;
            if (MessageBox.Show("你确定要删除选中车辆的所有圆形区域么?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The Tag is split at commas and each part gets its own command and delete, so a
                // tag holding one sim makes a single pass.
                String[] tag = tn.Tag.ToString().Split(',');

                for (int i = 0; i < tag.Length; i++)
                {
                    // The four delete handlers differ only in the value after BM22 (0 here, then
                    // 1, 2 and 3) and in the areamode text matched in tcararea.
                    string areaContent = "*HQ," + tag[i].Trim() + ",BM22,0,0,(1),#";
                    userSock.getUserSock().mysendb(areaContent);

                    string sql = "delete from tcararea where simm='" + SqlText(tag[i].Trim()) + "' and areamode like '%圆形区域%'";
                    // The tcararea rows for the sim are deleted right after sending, without
                    // waiting for any reply.
                    publicVar.mySql.runSQl(sql);
                }
                // Writes one log entry per click, naming the node text rather than each sim.
                UserFun.insertlog("删除终端所有圆形区域命令成功下发|操作车辆：" + tn.Text);
            }
        }

        private void 所有矩形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = tvUserCar.SelectedNode;
            if (tn == null) return;
            if (MessageBox.Show("你确定要删除选中车辆的所有矩形区域么?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String[] tag = tn.Tag.ToString().Split(',');

                for (int i = 0; i < tag.Length; i++)
                {
                    // Same steps as the circle handler, with 1 after BM22 and 矩形区域 in the areamode
                    // match.
                    string areaContent = "*HQ," + tag[i].Trim() + ",BM22,1,0,(1),#";
                    userSock.getUserSock().mysendb(areaContent);

                    string sql = "delete from tcararea where simm='" + SqlText(tag[i].Trim()) + "' and areamode like '%矩形区域%'";
                    publicVar.mySql.runSQl(sql);
                }
                UserFun.insertlog("删除终端所有矩形区域命令成功下发|操作车辆：" + tn.Text);
            }
        }

        private void 所有多边形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = tvUserCar.SelectedNode;
            if (tn == null) return;
            if (MessageBox.Show("你确定要删除选中车辆的所有多边形区域么?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String[] tag = tn.Tag.ToString().Split(',');

                for (int i = 0; i < tag.Length; i++)
                {
                    // Same steps as the circle handler, with 2 after BM22 and 多边形区域 in the
                    // areamode match.
                    string areaContent = "*HQ," + tag[i].Trim() + ",BM22,2,0,(1),#";
                    userSock.getUserSock().mysendb(areaContent);

                    string sql = "delete from tcararea where simm='" + SqlText(tag[i].Trim()) + "' and areamode like '%多边形区域%'";
                    publicVar.mySql.runSQl(sql);
                }
                UserFun.insertlog("删除终端所有多边形区域命令成功下发|操作车辆：" + tn.Text);
            }
        }

        private void 删除终端线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            TreeNode tn = tvUserCar.SelectedNode;
            if (tn == null) return;
            if (MessageBox.Show("你确定要删除选中车辆的所有线路么?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String[] tag = tn.Tag.ToString().Split(',');

                for (int i = 0; i < tag.Length; i++)
                {
                    // Same steps with 3 after BM22. The pattern %线路% removes every tcararea row
                    // for the sim whose areamode contains 线路.
                    string areaContent = "*HQ," + tag[i].Trim() + ",BM22,3,0,(1),#";
                    userSock.getUserSock().mysendb(areaContent);

                    string sql = "delete from tcararea where simm='" + SqlText(tag[i].Trim()) + "' and areamode like '%线路%'";
                    publicVar.mySql.runSQl(sql);
                }
                UserFun.insertlog("删除终端所有线路命令成功下发|操作车辆：" + tn.Text);
            }
        }

        private void 配置系统线路ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The 配置系统线路 menu item is wired to this handler, which makes the same call as
            // 配置系统线路ToolStripMenuItem_Click.
            FormMain.getForm().SysXianlu(true);
        }

        private void contextMenuStrip1_Opening_1(object sender, CancelEventArgs e)
        {
           
        }

        private void 查询车辆信息ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The vehicle menu reuses the group menu's handler, so it reports the checked cars,
            // not the right-clicked one.
            查询车辆信息ToolStripMenuItem_Click(sender, e);
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
        }

        private void toolStripButton1_ButtonClick(object sender, EventArgs e)
        {
        }
    }
}
