namespace velvaBex
{
    partial class frmCar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点1");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCar));
            this.tvUserCar = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.查询车辆信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查询车辆信息ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.点名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.轨迹回放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆跟踪ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拍照ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送监听命令ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送调度信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.锁控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车门加锁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解锁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区域设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置终端区域ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除终端区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.所有圆形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.所有矩形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.所有多边形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.配置系统区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除系统区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.线路设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置终端线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除终端线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.配置系统线路ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除系统线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分道路限速监控管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置终端参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高级参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据下行透传ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.提问与回答ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.事件项设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电子运单上报ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.存储多媒体数据上传命令ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.存储多媒体数据检索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.信息点播菜单设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电话本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.录音ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.远程终端控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.服务器运行硬件信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.行车记录仪查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询终端参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.历史拍照ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本地存储ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.服务器存储ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.g设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开3GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.启动3G视频传输ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停止3G视频传输ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.获取Google地址ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.与政府平台的连接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解除报警ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStriptextfindTreeview = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonCloseCar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.普通查找ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.组合查找ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCartop = new System.Windows.Forms.ToolStrip();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStripCartop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvUserCar
            // 
            this.tvUserCar.CheckBoxes = true;
            this.tvUserCar.ContextMenuStrip = this.contextMenuStrip2;
            this.tvUserCar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvUserCar.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvUserCar.ImageIndex = 4;
            this.tvUserCar.ImageList = this.imageList2;
            this.tvUserCar.Location = new System.Drawing.Point(0, 25);
            this.tvUserCar.Name = "tvUserCar";
            treeNode1.Name = "节点0";
            treeNode1.Text = "节点0";
            treeNode2.Name = "节点1";
            treeNode2.Text = "节点1";
            this.tvUserCar.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tvUserCar.SelectedImageIndex = 4;
            this.tvUserCar.Size = new System.Drawing.Size(376, 314);
            this.tvUserCar.TabIndex = 0;
            this.tvUserCar.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvUserCar_NodeMouseDoubleClick);
            this.tvUserCar.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvUserCar_AfterCheck);
            this.tvUserCar.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUserCar_BeforeExpand);
            this.tvUserCar.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUserCar_BeforeCollapse);
            this.tvUserCar.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUserCar_AfterSelect);
            this.tvUserCar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvUserCar_MouseDown);
            this.tvUserCar.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvUserCar_NodeMouseClick);
            this.tvUserCar.Click += new System.EventHandler(this.tvUserCar_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.查询车辆信息ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(143, 98);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem4.Text = "展开树";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem5.Text = "闭合树";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem7.Text = "刷新树";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(139, 6);
            // 
            // 查询车辆信息ToolStripMenuItem
            // 
            this.查询车辆信息ToolStripMenuItem.Name = "查询车辆信息ToolStripMenuItem";
            this.查询车辆信息ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.查询车辆信息ToolStripMenuItem.Text = "查询车辆信息";
            this.查询车辆信息ToolStripMenuItem.Click += new System.EventHandler(this.查询车辆信息ToolStripMenuItem_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "pt3-32-8.bmp");
            this.imageList2.Images.SetKeyName(1, "pt9-32.bmp");
            this.imageList2.Images.SetKeyName(2, "pt1-32-1-2.bmp");
            this.imageList2.Images.SetKeyName(3, "DotVhl-3.bmp");
            this.imageList2.Images.SetKeyName(4, "复件 车辆.bmp");
            this.imageList2.Images.SetKeyName(5, "pt4-32.bmp");
            this.imageList2.Images.SetKeyName(6, "pt6-32.bmp");
            this.imageList2.Images.SetKeyName(7, "pt2-32.bmp");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pt3-32-8.bmp");
            this.imageList1.Images.SetKeyName(1, "pt2-32.bmp");
            this.imageList1.Images.SetKeyName(2, "pt1-32-1-2.bmp");
            this.imageList1.Images.SetKeyName(3, "DotVhl-3.bmp");
            this.imageList1.Images.SetKeyName(4, "pt4-32.bmp");
            this.imageList1.Images.SetKeyName(5, "pt6-32.bmp");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询车辆信息ToolStripMenuItem1,
            this.点名ToolStripMenuItem,
            this.轨迹回放ToolStripMenuItem,
            this.车辆跟踪ToolStripMenuItem,
            this.拍照ToolStripMenuItem,
            this.发送监听命令ToolStripMenuItem,
            this.发送调度信息ToolStripMenuItem,
            this.锁控制ToolStripMenuItem,
            this.区域设置ToolStripMenuItem,
            this.线路设置ToolStripMenuItem,
            this.分道路限速监控管理ToolStripMenuItem,
            this.配置终端参数ToolStripMenuItem,
            this.高级参数设置ToolStripMenuItem,
            this.行车记录仪查询ToolStripMenuItem,
            this.查询终端参数ToolStripMenuItem,
            this.历史拍照ToolStripMenuItem,
            this.g设置ToolStripMenuItem,
            this.获取Google地址ToolStripMenuItem,
            this.与政府平台的连接ToolStripMenuItem,
            this.解除报警ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 466);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening_1);
            // 
            // 查询车辆信息ToolStripMenuItem1
            // 
            this.查询车辆信息ToolStripMenuItem1.Name = "查询车辆信息ToolStripMenuItem1";
            this.查询车辆信息ToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.查询车辆信息ToolStripMenuItem1.Text = "查询车辆信息";
            this.查询车辆信息ToolStripMenuItem1.Click += new System.EventHandler(this.查询车辆信息ToolStripMenuItem1_Click);
            // 
            // 点名ToolStripMenuItem
            // 
            this.点名ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("点名ToolStripMenuItem.Image")));
            this.点名ToolStripMenuItem.Name = "点名ToolStripMenuItem";
            this.点名ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.点名ToolStripMenuItem.Text = "点名";
            this.点名ToolStripMenuItem.Click += new System.EventHandler(this.点名ToolStripMenuItem_Click);
            // 
            // 轨迹回放ToolStripMenuItem
            // 
            this.轨迹回放ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("轨迹回放ToolStripMenuItem.Image")));
            this.轨迹回放ToolStripMenuItem.Name = "轨迹回放ToolStripMenuItem";
            this.轨迹回放ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.轨迹回放ToolStripMenuItem.Text = "轨迹回放";
            this.轨迹回放ToolStripMenuItem.Visible = false;
            this.轨迹回放ToolStripMenuItem.Click += new System.EventHandler(this.轨迹回放ToolStripMenuItem_Click);
            // 
            // 车辆跟踪ToolStripMenuItem
            // 
            this.车辆跟踪ToolStripMenuItem.Name = "车辆跟踪ToolStripMenuItem";
            this.车辆跟踪ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.车辆跟踪ToolStripMenuItem.Text = "车辆跟踪";
            this.车辆跟踪ToolStripMenuItem.Click += new System.EventHandler(this.车辆跟踪ToolStripMenuItem_Click);
            // 
            // 拍照ToolStripMenuItem
            // 
            this.拍照ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("拍照ToolStripMenuItem.Image")));
            this.拍照ToolStripMenuItem.Name = "拍照ToolStripMenuItem";
            this.拍照ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.拍照ToolStripMenuItem.Text = "拍照";
            this.拍照ToolStripMenuItem.Click += new System.EventHandler(this.拍照ToolStripMenuItem_Click_1);
            // 
            // 发送监听命令ToolStripMenuItem
            // 
            this.发送监听命令ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("发送监听命令ToolStripMenuItem.Image")));
            this.发送监听命令ToolStripMenuItem.Name = "发送监听命令ToolStripMenuItem";
            this.发送监听命令ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.发送监听命令ToolStripMenuItem.Text = "发送监听命令";
            this.发送监听命令ToolStripMenuItem.Click += new System.EventHandler(this.发送监听命令ToolStripMenuItem_Click);
            // 
            // 发送调度信息ToolStripMenuItem
            // 
            this.发送调度信息ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("发送调度信息ToolStripMenuItem.Image")));
            this.发送调度信息ToolStripMenuItem.Name = "发送调度信息ToolStripMenuItem";
            this.发送调度信息ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.发送调度信息ToolStripMenuItem.Text = "发送调度信息";
            this.发送调度信息ToolStripMenuItem.Click += new System.EventHandler(this.发送调度信息ToolStripMenuItem_Click);
            // 
            // 锁控制ToolStripMenuItem
            // 
            this.锁控制ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.车门加锁ToolStripMenuItem,
            this.解锁ToolStripMenuItem});
            this.锁控制ToolStripMenuItem.Name = "锁控制ToolStripMenuItem";
            this.锁控制ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.锁控制ToolStripMenuItem.Text = "车门控制";
            // 
            // 车门加锁ToolStripMenuItem
            // 
            this.车门加锁ToolStripMenuItem.Name = "车门加锁ToolStripMenuItem";
            this.车门加锁ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.车门加锁ToolStripMenuItem.Text = "加锁";
            this.车门加锁ToolStripMenuItem.Click += new System.EventHandler(this.车门加锁ToolStripMenuItem_Click);
            // 
            // 解锁ToolStripMenuItem
            // 
            this.解锁ToolStripMenuItem.Name = "解锁ToolStripMenuItem";
            this.解锁ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.解锁ToolStripMenuItem.Text = "解锁";
            this.解锁ToolStripMenuItem.Click += new System.EventHandler(this.解锁ToolStripMenuItem_Click);
            // 
            // 区域设置ToolStripMenuItem
            // 
            this.区域设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.配置终端区域ToolStripMenuItem1,
            this.删除终端区域ToolStripMenuItem,
            this.toolStripSeparator1,
            this.配置系统区域ToolStripMenuItem,
            this.删除系统区域ToolStripMenuItem});
            this.区域设置ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("区域设置ToolStripMenuItem.Image")));
            this.区域设置ToolStripMenuItem.Name = "区域设置ToolStripMenuItem";
            this.区域设置ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.区域设置ToolStripMenuItem.Text = "区域设置";
            // 
            // 配置终端区域ToolStripMenuItem1
            // 
            this.配置终端区域ToolStripMenuItem1.Name = "配置终端区域ToolStripMenuItem1";
            this.配置终端区域ToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.配置终端区域ToolStripMenuItem1.Text = "配置/删除 终端区域";
            this.配置终端区域ToolStripMenuItem1.Click += new System.EventHandler(this.配置终端区域ToolStripMenuItem_Click);
            // 
            // 删除终端区域ToolStripMenuItem
            // 
            this.删除终端区域ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.所有圆形区域ToolStripMenuItem,
            this.所有矩形区域ToolStripMenuItem,
            this.所有多边形区域ToolStripMenuItem});
            this.删除终端区域ToolStripMenuItem.Name = "删除终端区域ToolStripMenuItem";
            this.删除终端区域ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.删除终端区域ToolStripMenuItem.Text = "删除所有终端区域";
            // 
            // 所有圆形区域ToolStripMenuItem
            // 
            this.所有圆形区域ToolStripMenuItem.Name = "所有圆形区域ToolStripMenuItem";
            this.所有圆形区域ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.所有圆形区域ToolStripMenuItem.Text = "所有圆形区域";
            this.所有圆形区域ToolStripMenuItem.Click += new System.EventHandler(this.所有圆形区域ToolStripMenuItem_Click);
            // 
            // 所有矩形区域ToolStripMenuItem
            // 
            this.所有矩形区域ToolStripMenuItem.Name = "所有矩形区域ToolStripMenuItem";
            this.所有矩形区域ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.所有矩形区域ToolStripMenuItem.Text = "所有矩形区域";
            this.所有矩形区域ToolStripMenuItem.Click += new System.EventHandler(this.所有矩形区域ToolStripMenuItem_Click);
            // 
            // 所有多边形区域ToolStripMenuItem
            // 
            this.所有多边形区域ToolStripMenuItem.Name = "所有多边形区域ToolStripMenuItem";
            this.所有多边形区域ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.所有多边形区域ToolStripMenuItem.Text = "所有多边形区域";
            this.所有多边形区域ToolStripMenuItem.Click += new System.EventHandler(this.所有多边形区域ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // 配置系统区域ToolStripMenuItem
            // 
            this.配置系统区域ToolStripMenuItem.Name = "配置系统区域ToolStripMenuItem";
            this.配置系统区域ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.配置系统区域ToolStripMenuItem.Text = "配置系统区域";
            this.配置系统区域ToolStripMenuItem.Click += new System.EventHandler(this.配置系统区域ToolStripMenuItem_Click);
            // 
            // 删除系统区域ToolStripMenuItem
            // 
            this.删除系统区域ToolStripMenuItem.Name = "删除系统区域ToolStripMenuItem";
            this.删除系统区域ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.删除系统区域ToolStripMenuItem.Text = "删除系统区域";
            this.删除系统区域ToolStripMenuItem.Click += new System.EventHandler(this.删除系统区域ToolStripMenuItem_Click);
            // 
            // 线路设置ToolStripMenuItem
            // 
            this.线路设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.配置终端线路ToolStripMenuItem,
            this.删除终端线路ToolStripMenuItem,
            this.toolStripSeparator2,
            this.配置系统线路ToolStripMenuItem1,
            this.删除系统线路ToolStripMenuItem});
            this.线路设置ToolStripMenuItem.Name = "线路设置ToolStripMenuItem";
            this.线路设置ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.线路设置ToolStripMenuItem.Text = "线路设置";
            // 
            // 配置终端线路ToolStripMenuItem
            // 
            this.配置终端线路ToolStripMenuItem.Name = "配置终端线路ToolStripMenuItem";
            this.配置终端线路ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.配置终端线路ToolStripMenuItem.Text = "配置终端线路";
            this.配置终端线路ToolStripMenuItem.Click += new System.EventHandler(this.配置终端线路ToolStripMenuItem_Click);
            // 
            // 删除终端线路ToolStripMenuItem
            // 
            this.删除终端线路ToolStripMenuItem.Name = "删除终端线路ToolStripMenuItem";
            this.删除终端线路ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.删除终端线路ToolStripMenuItem.Text = "删除终端线路";
            this.删除终端线路ToolStripMenuItem.Click += new System.EventHandler(this.删除终端线路ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // 配置系统线路ToolStripMenuItem1
            // 
            this.配置系统线路ToolStripMenuItem1.Name = "配置系统线路ToolStripMenuItem1";
            this.配置系统线路ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.配置系统线路ToolStripMenuItem1.Text = "配置系统线路";
            this.配置系统线路ToolStripMenuItem1.Click += new System.EventHandler(this.配置系统线路ToolStripMenuItem1_Click);
            // 
            // 删除系统线路ToolStripMenuItem
            // 
            this.删除系统线路ToolStripMenuItem.Name = "删除系统线路ToolStripMenuItem";
            this.删除系统线路ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.删除系统线路ToolStripMenuItem.Text = "删除系统线路";
            this.删除系统线路ToolStripMenuItem.Click += new System.EventHandler(this.删除系统线路ToolStripMenuItem_Click);
            // 
            // 分道路限速监控管理ToolStripMenuItem
            // 
            this.分道路限速监控管理ToolStripMenuItem.Name = "分道路限速监控管理ToolStripMenuItem";
            this.分道路限速监控管理ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.分道路限速监控管理ToolStripMenuItem.Text = "分道路限速监控管理";
            this.分道路限速监控管理ToolStripMenuItem.Visible = false;
            this.分道路限速监控管理ToolStripMenuItem.Click += new System.EventHandler(this.分道路限速监控管理ToolStripMenuItem_Click);
            // 
            // 配置终端参数ToolStripMenuItem
            // 
            this.配置终端参数ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("配置终端参数ToolStripMenuItem.Image")));
            this.配置终端参数ToolStripMenuItem.Name = "配置终端参数ToolStripMenuItem";
            this.配置终端参数ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.配置终端参数ToolStripMenuItem.Text = "配置终端参数";
            this.配置终端参数ToolStripMenuItem.Visible = false;
            this.配置终端参数ToolStripMenuItem.Click += new System.EventHandler(this.配置终端参数ToolStripMenuItem_Click);
            // 
            // 高级参数设置ToolStripMenuItem
            // 
            this.高级参数设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据下行透传ToolStripMenuItem,
            this.提问与回答ToolStripMenuItem,
            this.事件项设置ToolStripMenuItem,
            this.电子运单上报ToolStripMenuItem,
            this.存储多媒体数据上传命令ToolStripMenuItem,
            this.存储多媒体数据检索ToolStripMenuItem,
            this.信息点播菜单设置ToolStripMenuItem,
            this.电话本ToolStripMenuItem,
            this.录音ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.远程终端控制ToolStripMenuItem,
            this.服务器运行硬件信息ToolStripMenuItem});
            this.高级参数设置ToolStripMenuItem.Name = "高级参数设置ToolStripMenuItem";
            this.高级参数设置ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.高级参数设置ToolStripMenuItem.Text = "高级参数设置";
            this.高级参数设置ToolStripMenuItem.Visible = false;
            this.高级参数设置ToolStripMenuItem.Click += new System.EventHandler(this.高级参数设置ToolStripMenuItem_Click);
            // 
            // 数据下行透传ToolStripMenuItem
            // 
            this.数据下行透传ToolStripMenuItem.Name = "数据下行透传ToolStripMenuItem";
            this.数据下行透传ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.数据下行透传ToolStripMenuItem.Text = "数据下行透传";
            this.数据下行透传ToolStripMenuItem.Click += new System.EventHandler(this.数据下行透传ToolStripMenuItem_Click);
            // 
            // 提问与回答ToolStripMenuItem
            // 
            this.提问与回答ToolStripMenuItem.Name = "提问与回答ToolStripMenuItem";
            this.提问与回答ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.提问与回答ToolStripMenuItem.Text = "提问与回答";
            this.提问与回答ToolStripMenuItem.Click += new System.EventHandler(this.提问与回答ToolStripMenuItem_Click);
            // 
            // 事件项设置ToolStripMenuItem
            // 
            this.事件项设置ToolStripMenuItem.Name = "事件项设置ToolStripMenuItem";
            this.事件项设置ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.事件项设置ToolStripMenuItem.Text = "事件项设置";
            this.事件项设置ToolStripMenuItem.Click += new System.EventHandler(this.事件项设置ToolStripMenuItem_Click);
            // 
            // 电子运单上报ToolStripMenuItem
            // 
            this.电子运单上报ToolStripMenuItem.Name = "电子运单上报ToolStripMenuItem";
            this.电子运单上报ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.电子运单上报ToolStripMenuItem.Text = "电子运单上报";
            this.电子运单上报ToolStripMenuItem.Visible = false;
            this.电子运单上报ToolStripMenuItem.Click += new System.EventHandler(this.电子运单上报ToolStripMenuItem_Click);
            // 
            // 存储多媒体数据上传命令ToolStripMenuItem
            // 
            this.存储多媒体数据上传命令ToolStripMenuItem.Name = "存储多媒体数据上传命令ToolStripMenuItem";
            this.存储多媒体数据上传命令ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.存储多媒体数据上传命令ToolStripMenuItem.Text = "存储多媒体数据上传";
            this.存储多媒体数据上传命令ToolStripMenuItem.Click += new System.EventHandler(this.存储多媒体数据上传命令ToolStripMenuItem_Click);
            // 
            // 存储多媒体数据检索ToolStripMenuItem
            // 
            this.存储多媒体数据检索ToolStripMenuItem.Name = "存储多媒体数据检索ToolStripMenuItem";
            this.存储多媒体数据检索ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.存储多媒体数据检索ToolStripMenuItem.Text = "存储多媒体数据检索";
            this.存储多媒体数据检索ToolStripMenuItem.Click += new System.EventHandler(this.存储多媒体数据检索ToolStripMenuItem_Click);
            // 
            // 信息点播菜单设置ToolStripMenuItem
            // 
            this.信息点播菜单设置ToolStripMenuItem.Name = "信息点播菜单设置ToolStripMenuItem";
            this.信息点播菜单设置ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.信息点播菜单设置ToolStripMenuItem.Text = "信息点播菜单设置";
            this.信息点播菜单设置ToolStripMenuItem.Click += new System.EventHandler(this.信息点播菜单设置ToolStripMenuItem_Click);
            // 
            // 电话本ToolStripMenuItem
            // 
            this.电话本ToolStripMenuItem.Name = "电话本ToolStripMenuItem";
            this.电话本ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.电话本ToolStripMenuItem.Text = "电话本";
            this.电话本ToolStripMenuItem.Click += new System.EventHandler(this.电话本ToolStripMenuItem_Click);
            // 
            // 录音ToolStripMenuItem
            // 
            this.录音ToolStripMenuItem.Name = "录音ToolStripMenuItem";
            this.录音ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.录音ToolStripMenuItem.Text = "录音";
            this.录音ToolStripMenuItem.Click += new System.EventHandler(this.录音ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // 远程终端控制ToolStripMenuItem
            // 
            this.远程终端控制ToolStripMenuItem.Name = "远程终端控制ToolStripMenuItem";
            this.远程终端控制ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.远程终端控制ToolStripMenuItem.Text = "远程终端控制";
            this.远程终端控制ToolStripMenuItem.Click += new System.EventHandler(this.远程终端控制ToolStripMenuItem_Click);
            // 
            // 服务器运行硬件信息ToolStripMenuItem
            // 
            this.服务器运行硬件信息ToolStripMenuItem.Name = "服务器运行硬件信息ToolStripMenuItem";
            this.服务器运行硬件信息ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.服务器运行硬件信息ToolStripMenuItem.Text = "服务器运行硬件信息";
            this.服务器运行硬件信息ToolStripMenuItem.Click += new System.EventHandler(this.服务器运行硬件信息ToolStripMenuItem_Click);
            // 
            // 行车记录仪查询ToolStripMenuItem
            // 
            this.行车记录仪查询ToolStripMenuItem.Name = "行车记录仪查询ToolStripMenuItem";
            this.行车记录仪查询ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.行车记录仪查询ToolStripMenuItem.Text = "行车记录仪设置";
            this.行车记录仪查询ToolStripMenuItem.Click += new System.EventHandler(this.行车记录仪查询ToolStripMenuItem_Click);
            // 
            // 查询终端参数ToolStripMenuItem
            // 
            this.查询终端参数ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("查询终端参数ToolStripMenuItem.Image")));
            this.查询终端参数ToolStripMenuItem.Name = "查询终端参数ToolStripMenuItem";
            this.查询终端参数ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.查询终端参数ToolStripMenuItem.Text = "查询终端参数";
            this.查询终端参数ToolStripMenuItem.Click += new System.EventHandler(this.查询终端参数ToolStripMenuItem_Click);
            // 
            // 历史拍照ToolStripMenuItem
            // 
            this.历史拍照ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.本地存储ToolStripMenuItem,
            this.服务器存储ToolStripMenuItem});
            this.历史拍照ToolStripMenuItem.Name = "历史拍照ToolStripMenuItem";
            this.历史拍照ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.历史拍照ToolStripMenuItem.Text = "历史拍照";
            // 
            // 本地存储ToolStripMenuItem
            // 
            this.本地存储ToolStripMenuItem.Name = "本地存储ToolStripMenuItem";
            this.本地存储ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.本地存储ToolStripMenuItem.Text = "本地存储";
            this.本地存储ToolStripMenuItem.Click += new System.EventHandler(this.本地存储ToolStripMenuItem_Click);
            // 
            // 服务器存储ToolStripMenuItem
            // 
            this.服务器存储ToolStripMenuItem.Name = "服务器存储ToolStripMenuItem";
            this.服务器存储ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.服务器存储ToolStripMenuItem.Text = "服务器存储";
            this.服务器存储ToolStripMenuItem.Click += new System.EventHandler(this.服务器存储ToolStripMenuItem_Click);
            // 
            // g设置ToolStripMenuItem
            // 
            this.g设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开3GToolStripMenuItem,
            this.toolStripSeparator5,
            this.启动3G视频传输ToolStripMenuItem,
            this.停止3G视频传输ToolStripMenuItem});
            this.g设置ToolStripMenuItem.Name = "g设置ToolStripMenuItem";
            this.g设置ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.g设置ToolStripMenuItem.Text = "3G设置";
            // 
            // 打开3GToolStripMenuItem
            // 
            this.打开3GToolStripMenuItem.Name = "打开3GToolStripMenuItem";
            this.打开3GToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.打开3GToolStripMenuItem.Text = "3G播放";
            this.打开3GToolStripMenuItem.Click += new System.EventHandler(this.打开3GToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(151, 6);
            // 
            // 启动3G视频传输ToolStripMenuItem
            // 
            this.启动3G视频传输ToolStripMenuItem.Name = "启动3G视频传输ToolStripMenuItem";
            this.启动3G视频传输ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.启动3G视频传输ToolStripMenuItem.Text = "启动3G视频传输";
            this.启动3G视频传输ToolStripMenuItem.Click += new System.EventHandler(this.启动3G视频传输ToolStripMenuItem_Click);
            // 
            // 停止3G视频传输ToolStripMenuItem
            // 
            this.停止3G视频传输ToolStripMenuItem.Name = "停止3G视频传输ToolStripMenuItem";
            this.停止3G视频传输ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.停止3G视频传输ToolStripMenuItem.Text = "停止3G视频传输";
            this.停止3G视频传输ToolStripMenuItem.Click += new System.EventHandler(this.停止3G视频传输ToolStripMenuItem_Click);
            // 
            // 获取Google地址ToolStripMenuItem
            // 
            this.获取Google地址ToolStripMenuItem.Name = "获取Google地址ToolStripMenuItem";
            this.获取Google地址ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.获取Google地址ToolStripMenuItem.Text = "获取Google地址";
            this.获取Google地址ToolStripMenuItem.Click += new System.EventHandler(this.获取Google地址ToolStripMenuItem_Click);
            // 
            // 与政府平台的连接ToolStripMenuItem
            // 
            this.与政府平台的连接ToolStripMenuItem.Name = "与政府平台的连接ToolStripMenuItem";
            this.与政府平台的连接ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.与政府平台的连接ToolStripMenuItem.Text = "与政府平台的连接";
            this.与政府平台的连接ToolStripMenuItem.Click += new System.EventHandler(this.与政府平台的连接ToolStripMenuItem_Click);
            // 
            // 解除报警ToolStripMenuItem
            // 
            this.解除报警ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("解除报警ToolStripMenuItem.Image")));
            this.解除报警ToolStripMenuItem.Name = "解除报警ToolStripMenuItem";
            this.解除报警ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.解除报警ToolStripMenuItem.Text = "解除报警";
            this.解除报警ToolStripMenuItem.Click += new System.EventHandler(this.解除报警ToolStripMenuItem_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "车辆列表";
            // 
            // toolStriptextfindTreeview
            // 
            this.toolStriptextfindTreeview.Name = "toolStriptextfindTreeview";
            this.toolStriptextfindTreeview.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripButtonCloseCar
            // 
            this.toolStripButtonCloseCar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonCloseCar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCloseCar.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCloseCar.Image")));
            this.toolStripButtonCloseCar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCloseCar.Name = "toolStripButtonCloseCar";
            this.toolStripButtonCloseCar.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCloseCar.Text = "关闭";
            this.toolStripButtonCloseCar.Click += new System.EventHandler(this.toolStripButtonCloseCar_Click);
            // 
            // toolStripButton23
            // 
            this.toolStripButton23.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton23.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton23.Image")));
            this.toolStripButton23.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton23.Name = "toolStripButton23";
            this.toolStripButton23.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton23.Text = "自动隐藏";
            this.toolStripButton23.Visible = false;
            this.toolStripButton23.Click += new System.EventHandler(this.toolStripButton23_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.普通查找ToolStripMenuItem,
            this.组合查找ToolStripMenuItem});
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(61, 22);
            this.toolStripButton1.Text = "查找";
            this.toolStripButton1.ButtonClick += new System.EventHandler(this.toolStripButton1_ButtonClick);
            // 
            // 普通查找ToolStripMenuItem
            // 
            this.普通查找ToolStripMenuItem.Name = "普通查找ToolStripMenuItem";
            this.普通查找ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.普通查找ToolStripMenuItem.Text = "普通查找";
            this.普通查找ToolStripMenuItem.Click += new System.EventHandler(this.普通查找ToolStripMenuItem_Click);
            // 
            // 组合查找ToolStripMenuItem
            // 
            this.组合查找ToolStripMenuItem.Name = "组合查找ToolStripMenuItem";
            this.组合查找ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.组合查找ToolStripMenuItem.Text = "组合查找";
            this.组合查找ToolStripMenuItem.Click += new System.EventHandler(this.组合查找ToolStripMenuItem_Click);
            // 
            // toolStripCartop
            // 
            this.toolStripCartop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCartop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStriptextfindTreeview,
            this.toolStripButtonCloseCar,
            this.toolStripButton23,
            this.toolStripButton1});
            this.toolStripCartop.Location = new System.Drawing.Point(0, 0);
            this.toolStripCartop.Name = "toolStripCartop";
            this.toolStripCartop.Size = new System.Drawing.Size(376, 25);
            this.toolStripCartop.TabIndex = 4;
            // 
            // frmCar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 339);
            this.Controls.Add(this.tvUserCar);
            this.Controls.Add(this.toolStripCartop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmCar";
            this.Text = "车辆信息";
            this.Load += new System.EventHandler(this.frmCar_Load);
            this.Shown += new System.EventHandler(this.frmCar_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCar_FormClosing);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStripCartop.ResumeLayout(false);
            this.toolStripCartop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TreeView tvUserCar;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem 查询车辆信息ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 点名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 锁控制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 拍照ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发送调度信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发送监听命令ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置终端参数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 行车记录仪查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车门加锁ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解锁ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 高级参数设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 提问与回答ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 事件项设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 存储多媒体数据上传命令ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 存储多媒体数据检索ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 信息点播菜单设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电话本ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 录音ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 远程终端控制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电子运单上报ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询终端参数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据下行透传ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 服务器运行硬件信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 分道路限速监控管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem g设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开3GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 启动3G视频传输ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停止3G视频传输ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 区域设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 线路设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置终端区域ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 配置系统区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除系统区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置终端线路ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置系统线路ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除系统线路ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 轨迹回放ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车辆跟踪ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 历史拍照ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 本地存储ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 服务器存储ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 获取Google地址ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解除报警ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 与政府平台的连接ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除终端区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 所有圆形区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 所有矩形区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 所有多边形区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 删除终端线路ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStriptextfindTreeview;
        private System.Windows.Forms.ToolStripButton toolStripButtonCloseCar;
        private System.Windows.Forms.ToolStripButton toolStripButton23;
        private System.Windows.Forms.ToolStripSplitButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem 普通查找ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 组合查找ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripCartop;
        private System.Windows.Forms.ToolStripMenuItem 查询车辆信息ToolStripMenuItem1;



    }
}
