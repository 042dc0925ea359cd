/*
 * Shows vehicle photos: the left tree lists vehicles with photo nodes under them, and selecting a
 * photo draws it, stamped with its parent node's text, into a stretching picture box. The tree is
 * filled either from image files in publicVar.picSavePath or, when Flag is set, by dbing. In the
 * file case, AddPic hangs each file under every vehicle node whose name prefixes it. dbing instead
 * keeps raw image bytes in each node's Tag. Image index 2 marks a photo node, and Flag tells
 * treeViewUser_AfterSelect whether its Tag is a path or bytes. Folders of over 100 files load on
 * threadPic, which sends each change through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;

namespace velvaBex
{
    public class FormPicBrowse : Form
    {
        /// <summary>
        /// Background loader that FormPicBrowse_Load starts for large folders;
        /// FormPicBrowse_FormClosed aborts it if it was ever created.
        /// </summary>
        private Thread threadPic;
        /// <summary>
        /// Vehicle name passed to the constructors. It is the file-name prefix in file mode, the
        /// initial plate filter in database mode, and the label stamped on the first photo; null
        /// lists the whole folder.
        /// </summary>
        private string picname;
        /// <summary>
        /// Zoom direction for left clicks on the picture: true grows it, false shrinks it; only the
        /// two context-menu items set it.
        /// </summary>
        public bool picFlag = true;
        /// <summary>
        /// Width-to-height ratio of the image last loaded, e.g. 640x480 gives 1.333; zooming
        /// recomputes width from height with it so the stretched picture keeps its shape.
        /// </summary>
        float piccontrol;
        /// <summary>
        /// Database mode: shows the query bar and makes each photo node's Tag a byte array instead
        /// of a file path.
        /// </summary>
        private bool Flag = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        public TreeView treeViewUser;
        private Splitter splitter1;
        private Panel panel1;
        public PictureBox pictureBox1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ImageList imageList1;
        private GroupBox groupBox2;
        private DateTimePicker dateTimePicker1;
        private Button button1;
        private ComboBox comboBox1;
        private Label label1;
        private DateTimePicker dateTimePicker2;
        private Label label4;
        private Label label2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 图片另存为ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 放大ToolStripMenuItem;
        private ToolStripMenuItem 缩小ToolStripMenuItem;
        private ProgressBar progressBar1;
        private ListBox listBox2;

        #region 构造函数
        public FormPicBrowse()
        {
            InitializeComponent();
            // Clone copies the node with its subtree, since a TreeNode can belong to only one
            // tree; the copy's vehicle nodes are what AddPic later matches files against.
            treeViewUser.Nodes.Add((TreeNode)frmCar.getForm().tvUserCar.Nodes[0].Clone());
        }
        public FormPicBrowse(string picname)
        {
            InitializeComponent();
            this.picname = picname;
            treeViewUser.Nodes.Clear();
            TreeNode tn = new TreeNode("车辆列表");
            tn.Tag = "00";
            
            // A single vehicle node under a root tagged "00". Its Tag has 11 characters, the
            // length AddPic treats as a vehicle node, so folder files are matched against picname.
            TreeNode tmpNode = new TreeNode(picname);
            tmpNode.Tag = "13000000000";
            tn.Nodes.Add(tmpNode);
            
            treeViewUser.Nodes.Add(tn);
        }
        public FormPicBrowse(string picname,bool flag)
        {
            InitializeComponent();
            this.picname = picname;
            treeViewUser.Nodes.Clear();
            TreeNode tn = new TreeNode("车辆列表");
            tn.Tag = "00";
            Flag = flag;
            TreeNode tmpNode = new TreeNode(picname);
            tmpNode.Tag = "13000000000";
            tn.Nodes.Add(tmpNode);
            
            treeViewUser.Nodes.Add(tn);
        }
        #endregion
    
        #region 显示图片文件的函数
        /// <summary>
        /// Lets AddPic re-enter itself through Control.Invoke when it runs off the UI thread.
        /// </summary>
        private delegate void AddPicShow(TreeNode ptn, string filename);
        /// <summary>
        /// Walks the tree below ptn depth first. A node whose Tag string has 11 characters gets
        /// filename hung under it when its text, up to the first '[', starts the file's name; any
        /// other node is descended into. Every visited node gets image index 1, while inserted file
        /// nodes get index 2. A failure on one node is swallowed and the walk goes on with its
        /// siblings.
        /// </summary>
        private void AddPic(TreeNode ptn, string filename)
        {
            try
            {
                foreach (TreeNode tn in ptn.Nodes)
                {
                    Thread.Sleep(1);
                    try
                    {
                        tn.ImageIndex = 1; tn.SelectedImageIndex = 1;
                        if (tn.Tag.ToString().Length == 11)
                        {
                            #region
                            if (tn.Tag.ToString().Length < 16)
                            {
                                
                                tn.Expand();
                                // Example: file "ABC123_01.jpg" under node "ABC123[x]" matches,
                                // because Split('[')[0] is "ABC123" and it occurs at index 0. A
                                // node whose text starts with '[' yields an empty prefix, which
                                // matches every file.
                                if ((Path.GetFileName(filename).IndexOf(tn.Text.Split('[')[0]) == 0))
                                {
                                    TreeNode tntmp = new TreeNode(Path.GetFileName(filename), 2, 2);
                                    tntmp.Tag = filename;
                                    // Inserting at index 0 puts later files above earlier ones, so
                                    // each vehicle lists its files in reverse of the order they
                                    // were passed.
                                    tn.Nodes.Insert(0, tntmp);
                                }

                            }
                            #endregion
                        }
                        else if (treeViewUser.InvokeRequired)
                        {
                            this.Invoke(new AddPicShow(AddPic), new object[] { tn, filename });
                        }
                        else
                        {
                            AddPic(tn, filename);
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FormPicBrowse.AddPic:" + ex.Message);
            }
        }
        #endregion
        #region 打开文件夹
     
        private delegate void openTVShow(string[] files);
        /// <summary>
        /// Runs on threadPic when the folder holds more than 100 files. Each file is passed through
        /// AddPic on the UI thread, and the 50 ms sleep per file means 200 files take at least 10 s.
        /// </summary>
        public void openTV(string[] files)
        {
            this.Invoke(new MethodInvoker(delegate { progressBar1.Maximum = files.Length; progressBar1.Visible = true; }));
            int i = 0;
            foreach (string file in files)
            {
                i++;
                // The pause runs on threadPic, leaving the UI thread free to handle input between
                // files.
                Thread.Sleep(50);
                // Invoke blocks until the UI thread has run the delegate, so the shared counter i
                // is read before the next increment and the bar shows the true count.
                this.Invoke(new MethodInvoker(delegate { progressBar1.Value = i; AddPic(treeViewUser.Nodes[0], file); }));

            }
            this.Invoke(new MethodInvoker(delegate { treeViewUser.ExpandAll(); progressBar1.Visible = false; }));
        }
        #endregion
        #region 加载窗口
        /// <summary>
        /// Picks one of three sources. Flag shows the database query bar. A null picname lists
        /// every file in publicVar.picSavePath. A longer picname lists the files whose names start
        /// with it and then opens the first of them the tree lists.
        /// </summary>
        private void FormPicBrowse_Load(object sender, EventArgs e)
        {
            try
            {
                // The start picker defaults to three days back; the end picker keeps its default
                // value.
                DateTime t = DateTime.Now.AddDays(-3);
               
                this.dateTimePicker1.Value = t;
                toolStripStatusLabel2.Text = "打开图片文件：" + publicVar.picSavePath;
                groupBox2.Visible = false;
                 
                // In database mode nothing is loaded here. The tree stays as the constructor built
                // it until the button runs dbing, with picname prefilled as the plate filter.
                if (Flag)
                {
                    groupBox2.Visible = true;
                    this.comboBox1.Text = picname;
                }
                else
                    if (picname == null)
                    {
                        string[] files = Directory.GetFiles(publicVar.picSavePath);
                        // Over 100 files asks first: No leaves the tree unfilled, and Yes loads on
                        // a background thread so the form stays usable meanwhile.
                        if (files.Length > 100)
                        {
                            if (MessageBox.Show("图片文件下共有" + files.Length + "张图片,打开速度过慢,是否仍然要打开?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                threadPic = new Thread(new ThreadStart(delegate()
                                   {
                                       this.openTV(files);
                                   }));


                                threadPic.IsBackground = true;
                                threadPic.Start();
                            }
                        }
                        else
                        {
                            foreach (string file in files)
                            {


                                AddPic(treeViewUser.Nodes[0], file);

                            }
                            treeViewUser.ExpandAll();
                        }
                    }
                    else
                        if (picname.Length > 1)
                        {
                            // The search pattern picname + "*.*" uses picname as a file-name
                            // prefix.
                            string[] files = Directory.GetFiles(publicVar.picSavePath, picname + "*.*");

                            // Only a picname longer than one character reaches this branch; a
                            // shorter one lists no files.
                            foreach (string file in files)
                            {

                                AddPic(treeViewUser.Nodes[0], file);
                            }
                            treeViewUser.ExpandAll();

                            // The photo shown is the one the tree lists first, the last file found;
                            // with none found the catch below leaves the picture empty.
                            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(files[files.Length - 1])));
                            // The picture box takes the image's own size; because it stretches its
                            // image, zooming later changes only the box.
                            pictureBox1.Width = img.Width;
                            pictureBox1.Height = img.Height;
                            piccontrol = (float)img.Width / (float)img.Height;
                            // The name is drawn into the bitmap itself, so a copy saved from the
                            // menu carries it; only the part after the last backslash is drawn.
                            using (Graphics g = Graphics.FromImage(img))
                            using (Font f = new Font("宋体", 10))
                            using (SolidBrush b = new SolidBrush(Color.Tomato))
                                g.DrawString(picname.Substring(picname.LastIndexOf("\\") + 1), f, b, new Point(10, 10));

                            pictureBox1.Image = img;
                        }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FormPicBrowse_load" + ex.Message);
            }
        }


        #endregion
        #region 查看图片
        /// <summary>
        /// Acts only on photo nodes (image index 2). The old image is disposed first, and if
        /// loading the new one throws, the catch clears the box so it never paints the disposed
        /// image. In database mode Tag holds the bytes dbing stored; otherwise it is a path whose
        /// file is read fully into memory, so the file is not held open.
        /// </summary>
        private void treeViewUser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.ImageIndex == 2)
                {
                    if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                    if (Flag) {
                        MemoryStream ms = new MemoryStream((byte[])e.Node.Tag, false);
                        Image img = Image.FromStream(ms);
                        pictureBox1.Width = img.Width;
                        pictureBox1.Height = img.Height;
                        piccontrol = (float)img.Width / (float)img.Height;
                        
                        // Both branches stamp the parent node's text, the vehicle the photo hangs
                        // under, at (10,10) in the bitmap.
                        using (Graphics g = Graphics.FromImage(img))
                        using (Font f = new Font("宋体", 10))
                        using (SolidBrush b = new SolidBrush(Color.Tomato))
                            g.DrawString(e.Node.Parent.Text, f, b, new Point(10, 10));
                        pictureBox1.Image = img;

                    }
                    else
                    {
                        Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(e.Node.Tag.ToString())));
                        pictureBox1.Width = img.Width;
                        pictureBox1.Height = img.Height;
                        piccontrol = (float)img.Width / (float)img.Height;
                        using (Graphics g = Graphics.FromImage(img))
                        using (Font f = new Font("宋体", 10))
                        using (SolidBrush b = new SolidBrush(Color.Tomato))
                            g.DrawString(e.Node.Parent.Text, f, b, new Point(10, 10));
                        pictureBox1.Image = img;
                    }

                }
            }
            catch
            {
                pictureBox1.Image = null;
            }
        }
        #endregion

        /// <summary>
        /// Only the left button resizes. Height is scaled by 1.1 and width follows from piccontrol.
        /// At 480 high and ratio 1.333 the box grows to 528 by 704, or shrinks to 436 by 581, since
        /// the int casts truncate. Growth stops once either side reaches 2000, and shrinking stops
        /// once either side is 50 or less.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Left))
            {
                if (picFlag == true)
                {
                    if (pictureBox1.Width < 2000 && pictureBox1.Height < 2000)
                    {
                        pictureBox1.Height = (int)(pictureBox1.Height * 1.1);
                        pictureBox1.Width = (int)(pictureBox1.Height * piccontrol);
                    }
                }
                else {
                    if (pictureBox1.Width > 50 && pictureBox1.Height > 50)
                    {
                        pictureBox1.Height =(int)(pictureBox1.Height / 1.1);
                        pictureBox1.Width = (int)(pictureBox1.Height * piccontrol);
                    }
                }
 
            }
        }





        private void button1_Click(object sender, EventArgs e)
        {
            dbing();

        }

        /// <summary>
        /// Queries the monthly tables PhotosyyyyMM of every month from the start date's to the end
        /// date's, skipping a month that has none, as the query screens do. It runs one query for
        /// the distinct plates and then one query per plate for its photos in time order.
        /// </summary>
        public void dbing()
        {
            try
            {
                DateTime st = dateTimePicker1.Value;
                DateTime et = dateTimePicker2.Value;
                string tableName = "(" + 查询统计.TjForm.monthTables("Photos", "*", st, et) + ") p";

                string startTime = st.ToString("yyyy-MM-dd HH:mm:ss");
                string endTime = et.ToString("yyyy-MM-dd HH:mm:ss");

                // Times are compared as "yyyy-MM-dd HH:mm:ss" strings; the plate filter is a
                // substring LIKE with single quotes doubled, and group by leaves one row per
                // plate.
                string sql = "select vehicleno from " + tableName + " where  videoFormat='jpg' and imgtime >='" + startTime + "' and imgtime <= '" + endTime + "'";
                if (comboBox1.Text != "")
                {
                    sql = sql + " and vehicleno like '%" + comboBox1.Text.Replace("'", "''") + "%'";
                }
                sql = sql + "  group by vehicleno  ";
                DataTable dtState = publicVar.mySql.GetDataTable(sql, tableName);
                // The tree is cleared before the result is checked, so a null result leaves it
                // empty with no root.
                treeViewUser.Nodes.Clear();
                TreeNode tnter = new TreeNode("车辆列表");
                tnter.Tag = "00";
                if (dtState != null)
                {
                    for (int i = 0; i < dtState.Rows.Count; i++)
                    {
                        // The per-plate query takes every column of that plate's rows in the
                        // range; imgtime becomes the node text and imgdata, the raw image, its
                        // Tag.
                        string mysql = "SELECT * from " + tableName + " where imgtime >='" + startTime + "' and imgtime <= '" + endTime + "'";

                        string cl = dtState.Rows[i]["vehicleno"].ToString();
                        TreeNode ter = new TreeNode(cl);
                        ter.ImageIndex = 1;
                        ter.SelectedImageIndex = 1;
                        ter.Tag = "子用户";

                        mysql = mysql + " and vehicleno = '" + cl.Replace("'", "''") + "' order by imgtime ";
                        DataTable dt = publicVar.mySql.GetDataTable(mysql, tableName);
                        if (dt != null)
                        {
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                string strtime = dt.Rows[j]["imgtime"].ToString();
                                byte[] ms = (byte[])dt.Rows[j]["imgdata"];
                                TreeNode te1 = new TreeNode(strtime);
                                te1.Tag = ms;
                                // Image index 2 is what treeViewUser_AfterSelect looks for; with
                                // Flag set it casts this Tag back to byte[].
                                te1.ImageIndex = 2;
                                te1.SelectedImageIndex = 2;
                                ter.Nodes.Add(te1);
                            }

                        }
                        tnter.Nodes.Add(ter);
                    }
                    treeViewUser.Nodes.Add(tnter);
                    treeViewUser.ExpandAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Saves whatever the picture box shows, label included, as JPEG. With no picture shown img
        /// is null, the save falls to the catch, and failure is reported.
        /// </summary>
        private void 图片另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Image img = pictureBox1.Image;
                SaveFileDialog dlg = new SaveFileDialog();
                //设置保存文件的类型
                dlg.Filter = "jpg图像|*.jpg";
                //弹出”另存为“对话框
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    img.Save(dlg.FileName, ImageFormat.Jpeg);
                    MessageBox.Show("图片保存成功！");
                }
            }
            catch
            {
                MessageBox.Show("保存失败");
            }
        }

        /// <summary>
        /// Sets only the mode; the resize happens on the next left click, in pictureBox1_MouseDown.
        /// </summary>
        private void 放大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picFlag = true;
        }

        private void 缩小ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picFlag = false;
        }

        /// <summary>
        /// Stops threadPic so it does not go on invoking onto the closed form; any exception from
        /// Abort is swallowed.
        /// </summary>
        private void FormPicBrowse_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (threadPic != null) threadPic.Abort();
            }
            catch { }
        }

        /// <summary>
        /// Each key release with text typed looks up the current user's vehicles (publicVar.userid
        /// through tuserscars) whose carcode contains the text, skipping rows whose isdel is '是',
        /// and shows them under the box. Emptying the text leaves the previous list as it was.
        /// </summary>
        private void comboBox1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (comboBox1.Text.Length >= 1)
                {
                    string sql = "select t.carcode  from tcars t,tuserscars b where b.userid='" + publicVar.userid + "' and t.carcode=b.carcode and (isdel<>'是' or isdel is null ) and t.carcode like '%" + comboBox1.Text.Replace("'", "''") + "%'";
                    System.Data.DataTable dt = publicVar.mySql.GetDataTable(sql, "aa");
                    listBox2.DataSource = dt;
                    listBox2.DisplayMember = "carcode";
                    listBox2.Visible = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The list's items are DataRowViews, so the first assignment is replaced by the row's
        /// first column, the carcode. The list is hidden whether or not that succeeds.
        /// </summary>
        private void listBox2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                comboBox1.Text = listBox2.SelectedItem.ToString();
                DataRowView drv = (DataRowView)listBox2.SelectedItem;
                comboBox1.Text = drv.Row.ItemArray[0].ToString();
            }
            catch { }
            listBox2.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Two settings here matter beyond layout. In the image list, index 1 marks vehicle and
        /// group nodes and index 2 photo nodes, which AfterSelect tests. pictureBox1 stretches its
        /// image, so zooming works by resizing the box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPicBrowse));
            this.groupBox1 = new GroupBox();
            this.treeViewUser = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.splitter1 = new Splitter();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.图片另存为ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.放大ToolStripMenuItem = new ToolStripMenuItem();
            this.缩小ToolStripMenuItem = new ToolStripMenuItem();
            this.groupBox2 = new GroupBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.button1 = new Button();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.label4 = new Label();
            this.label2 = new Label();
            this.progressBar1 = new ProgressBar();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.listBox2 = new ListBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeViewUser);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(236, 472);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆列表";
            // 
            // treeViewUser
            // 
            this.treeViewUser.Dock = DockStyle.Fill;
            this.treeViewUser.ImageIndex = 0;
            this.treeViewUser.ImageList = this.imageList1;
            this.treeViewUser.Location = new Point(3, 17);
            this.treeViewUser.Name = "treeViewUser";
            this.treeViewUser.SelectedImageIndex = 0;
            this.treeViewUser.Size = new Size(230, 452);
            this.treeViewUser.TabIndex = 5;
            this.treeViewUser.AfterSelect += new TreeViewEventHandler(this.treeViewUser_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(236, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 472);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(239, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(671, 472);
            this.panel1.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Location = new Point(3, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(197, 162);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.图片另存为ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.放大ToolStripMenuItem,
            this.缩小ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(131, 76);
            // 
            // 图片另存为ToolStripMenuItem
            // 
            this.图片另存为ToolStripMenuItem.Name = "图片另存为ToolStripMenuItem";
            this.图片另存为ToolStripMenuItem.Size = new Size(130, 22);
            this.图片另存为ToolStripMenuItem.Text = "图片另存为";
            this.图片另存为ToolStripMenuItem.Click += new EventHandler(this.图片另存为ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(127, 6);
            // 
            // 放大ToolStripMenuItem
            // 
            this.放大ToolStripMenuItem.Name = "放大ToolStripMenuItem";
            this.放大ToolStripMenuItem.Size = new Size(130, 22);
            this.放大ToolStripMenuItem.Text = "放大";
            this.放大ToolStripMenuItem.Click += new EventHandler(this.放大ToolStripMenuItem_Click);
            // 
            // 缩小ToolStripMenuItem
            // 
            this.缩小ToolStripMenuItem.Name = "缩小ToolStripMenuItem";
            this.缩小ToolStripMenuItem.Size = new Size(130, 22);
            this.缩小ToolStripMenuItem.Text = "缩小";
            this.缩小ToolStripMenuItem.Click += new EventHandler(this.缩小ToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dateTimePicker2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(671, 62);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询时间范围";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(230, 18);
            this.dateTimePicker1.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new DateTime(2009, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(124, 21);
            this.dateTimePicker1.TabIndex = 213;
            // 
            // button1
            // 
            this.button1.Location = new Point(579, 19);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 212;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(62, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(92, 20);
            this.comboBox1.TabIndex = 211;
            this.comboBox1.KeyUp += new KeyEventHandler(this.comboBox1_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new Point(3, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 210;
            this.label1.Text = "车牌号：";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(446, 20);
            this.dateTimePicker2.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new DateTime(2009, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(124, 21);
            this.dateTimePicker2.TabIndex = 206;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new Point(164, 24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 204;
            this.label4.Text = "起始时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new Point(375, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 205;
            this.label2.Text = "结束时间：";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = DockStyle.Top;
            this.progressBar1.Location = new Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(671, 23);
            this.progressBar1.TabIndex = 151;
            this.progressBar1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new Point(0, 472);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(910, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(251, 17);
            this.toolStripStatusLabel1.Text = "在图片上点击左键放大图片,点击右键缩小图片";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(0, 17);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new Point(62, 66);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(92, 88);
            this.listBox2.TabIndex = 134;
            this.listBox2.Visible = false;
            this.listBox2.DoubleClick += new EventHandler(this.listBox2_DoubleClick);
            // 
            // FormPicBrowse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(910, 494);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPicBrowse";
            this.Text = "图片浏览";
            this.FormClosed += new FormClosedEventHandler(this.FormPicBrowse_FormClosed);
            this.Load += new EventHandler(this.FormPicBrowse_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
