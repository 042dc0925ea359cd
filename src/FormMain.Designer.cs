namespace velvaBex
{
    partial class FormMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图标设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.密码更改ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.设定二次密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.退出系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具栏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.位置列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图片接收框ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.显示图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示文字ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图片加文字ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPS设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.终端参数设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.终端控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆监听ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拍照ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.录音ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆自动拍照ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.车辆调度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电话ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车加锁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车解锁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区域设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区域设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.线路设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区域管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.区域滞留ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.临时区域查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.formEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.事件项设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.信息点播菜单设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.存储多媒体数据检索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.存储多媒体数据上传命令ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.行驶记录数据采集命令ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.信息管理MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单位信息维护管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆信息维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.终端设备管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.司机信息管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注销车辆管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.用户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆分配ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.终端报警信息查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户操作日志ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.历史拍照查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本地图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.服务器图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.终端设置参数查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.终端返回ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据库存储ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.车辆里程统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.月单车日行驶里程油耗统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.各车行驶里程油耗统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆上线率统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交通部管理功能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从业人员管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.运输企业管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.分道路限速监控管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.平台路线报警ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接触平台ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置平台区域报警ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接触平台区域报警ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.如何使用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更新说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.检测新版本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStriptextfindTreeview = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.矩形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多边形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.矩形区域ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.圆形区域ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.多边形区域ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton3 = new System.Windows.Forms.ToolStripSplitButton();
            this.终端线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripSplitButton();
            this.矩形查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆形查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多边形查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton5 = new System.Windows.Forms.ToolStripSplitButton();
            this.单个清楚ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部清楚ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton28 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton31 = new System.Windows.Forms.ToolStripButton();
            this.toolFullForm = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton25 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton27 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabe_ToCar_Online = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelbiaoti = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.RunLab1 = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelTree = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panbottom = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ShowLable = new System.Windows.Forms.Label();
            this.panelRight1 = new System.Windows.Forms.Panel();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pmap = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pmapjk = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelbiaoti.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panbottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统SToolStripMenuItem,
            this.图示ToolStripMenuItem,
            this.gPS设置ToolStripMenuItem,
            this.信息管理MToolStripMenuItem,
            this.查询统计ToolStripMenuItem,
            this.交通部管理功能ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 系统SToolStripMenuItem
            // 
            this.系统SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.图标设置ToolStripMenuItem,
            this.toolStripMenuItem13,
            this.密码更改ToolStripMenuItem1,
            this.设定二次密码ToolStripMenuItem,
            this.toolStripMenuItem12,
            this.退出系统ToolStripMenuItem});
            this.系统SToolStripMenuItem.Name = "系统SToolStripMenuItem";
            this.系统SToolStripMenuItem.Text = "系统(&S)";
            // 
            // 图标设置ToolStripMenuItem
            // 
            this.图标设置ToolStripMenuItem.Name = "图标设置ToolStripMenuItem";
            this.图标设置ToolStripMenuItem.Text = "图标设置";
            this.图标设置ToolStripMenuItem.Click += new System.EventHandler(this.图标设置ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            // 
            // 密码更改ToolStripMenuItem1
            // 
            this.密码更改ToolStripMenuItem1.Name = "密码更改ToolStripMenuItem1";
            this.密码更改ToolStripMenuItem1.Text = "密码更改";
            this.密码更改ToolStripMenuItem1.Click += new System.EventHandler(this.密码更改ToolStripMenuItem1_Click);
            // 
            // 设定二次密码ToolStripMenuItem
            // 
            this.设定二次密码ToolStripMenuItem.Name = "设定二次密码ToolStripMenuItem";
            this.设定二次密码ToolStripMenuItem.Text = "设定二次密码";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            // 
            // 退出系统ToolStripMenuItem
            // 
            this.退出系统ToolStripMenuItem.Name = "退出系统ToolStripMenuItem";
            this.退出系统ToolStripMenuItem.Text = "退出系统";
            this.退出系统ToolStripMenuItem.Click += new System.EventHandler(this.退出系统ToolStripMenuItem_Click);
            // 
            // 图示ToolStripMenuItem
            // 
            this.图示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.工具栏ToolStripMenuItem,
            this.车辆列表ToolStripMenuItem,
            this.位置列表ToolStripMenuItem,
            this.图片接收框ToolStripMenuItem,
            this.toolStripSeparator15,
            this.显示图片ToolStripMenuItem,
            this.显示文字ToolStripMenuItem,
            this.图片加文字ToolStripMenuItem});
            this.图示ToolStripMenuItem.Name = "图示ToolStripMenuItem";
            this.图示ToolStripMenuItem.Text = "图示";
            // 
            // 工具栏ToolStripMenuItem
            // 
            this.工具栏ToolStripMenuItem.Checked = true;
            this.工具栏ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.工具栏ToolStripMenuItem.Name = "工具栏ToolStripMenuItem";
            this.工具栏ToolStripMenuItem.Text = "工具栏";
            this.工具栏ToolStripMenuItem.Click += new System.EventHandler(this.工具栏ToolStripMenuItem_Click);
            // 
            // 车辆列表ToolStripMenuItem
            // 
            this.车辆列表ToolStripMenuItem.Checked = true;
            this.车辆列表ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.车辆列表ToolStripMenuItem.Name = "车辆列表ToolStripMenuItem";
            this.车辆列表ToolStripMenuItem.Text = "车辆列表";
            this.车辆列表ToolStripMenuItem.Click += new System.EventHandler(this.车辆列表ToolStripMenuItem_Click);
            // 
            // 位置列表ToolStripMenuItem
            // 
            this.位置列表ToolStripMenuItem.Checked = true;
            this.位置列表ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.位置列表ToolStripMenuItem.Name = "位置列表ToolStripMenuItem";
            this.位置列表ToolStripMenuItem.Text = "位置列表";
            this.位置列表ToolStripMenuItem.Click += new System.EventHandler(this.位置列表ToolStripMenuItem_Click);
            // 
            // 图片接收框ToolStripMenuItem
            // 
            this.图片接收框ToolStripMenuItem.Name = "图片接收框ToolStripMenuItem";
            this.图片接收框ToolStripMenuItem.Text = "图片接收框";
            this.图片接收框ToolStripMenuItem.Click += new System.EventHandler(this.图片接收框ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // 显示图片ToolStripMenuItem
            // 
            this.显示图片ToolStripMenuItem.Name = "显示图片ToolStripMenuItem";
            this.显示图片ToolStripMenuItem.Text = "显示图片";
            this.显示图片ToolStripMenuItem.Click += new System.EventHandler(this.显示图片ToolStripMenuItem_Click);
            // 
            // 显示文字ToolStripMenuItem
            // 
            this.显示文字ToolStripMenuItem.Name = "显示文字ToolStripMenuItem";
            this.显示文字ToolStripMenuItem.Text = "显示文字";
            this.显示文字ToolStripMenuItem.Click += new System.EventHandler(this.显示文字ToolStripMenuItem_Click);
            // 
            // 图片加文字ToolStripMenuItem
            // 
            this.图片加文字ToolStripMenuItem.Name = "图片加文字ToolStripMenuItem";
            this.图片加文字ToolStripMenuItem.Text = "图片加文字";
            this.图片加文字ToolStripMenuItem.Click += new System.EventHandler(this.图片加文字ToolStripMenuItem_Click);
            // 
            // gPS设置ToolStripMenuItem
            // 
            this.gPS设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.终端参数设置ToolStripMenuItem1,
            this.终端控制ToolStripMenuItem,
            this.车辆监听ToolStripMenuItem,
            this.拍照ToolStripMenuItem,
            this.录音ToolStripMenuItem1,
            this.车辆自动拍照ToolStripMenuItem,
            this.toolStripSeparator16,
            this.车辆调度ToolStripMenuItem,
            this.车辆控制ToolStripMenuItem,
            this.区域设置ToolStripMenuItem,
            this.toolStripSeparator14,
            this.formEventToolStripMenuItem,
            this.事件项设置ToolStripMenuItem,
            this.信息点播菜单设置ToolStripMenuItem,
            this.存储多媒体数据检索ToolStripMenuItem,
            this.存储多媒体数据上传命令ToolStripMenuItem,
            this.行驶记录数据采集命令ToolStripMenuItem});
            this.gPS设置ToolStripMenuItem.Name = "gPS设置ToolStripMenuItem";
            this.gPS设置ToolStripMenuItem.Text = "GPS设置";
            // 
            // 终端参数设置ToolStripMenuItem1
            // 
            this.终端参数设置ToolStripMenuItem1.Name = "终端参数设置ToolStripMenuItem1";
            this.终端参数设置ToolStripMenuItem1.Text = "终端参数设置";
            this.终端参数设置ToolStripMenuItem1.Click += new System.EventHandler(this.终端参数设置ToolStripMenuItem1_Click);
            // 
            // 终端控制ToolStripMenuItem
            // 
            this.终端控制ToolStripMenuItem.Name = "终端控制ToolStripMenuItem";
            this.终端控制ToolStripMenuItem.Text = "终端控制";
            this.终端控制ToolStripMenuItem.Click += new System.EventHandler(this.终端控制ToolStripMenuItem_Click);
            // 
            // 车辆监听ToolStripMenuItem
            // 
            this.车辆监听ToolStripMenuItem.Name = "车辆监听ToolStripMenuItem";
            this.车辆监听ToolStripMenuItem.Text = "车辆监听";
            this.车辆监听ToolStripMenuItem.Click += new System.EventHandler(this.车辆监听ToolStripMenuItem_Click);
            // 
            // 拍照ToolStripMenuItem
            // 
            this.拍照ToolStripMenuItem.Name = "拍照ToolStripMenuItem";
            this.拍照ToolStripMenuItem.Text = "拍照";
            this.拍照ToolStripMenuItem.Click += new System.EventHandler(this.拍照ToolStripMenuItem_Click);
            // 
            // 录音ToolStripMenuItem1
            // 
            this.录音ToolStripMenuItem1.Name = "录音ToolStripMenuItem1";
            this.录音ToolStripMenuItem1.Text = "录音";
            this.录音ToolStripMenuItem1.Click += new System.EventHandler(this.录音ToolStripMenuItem1_Click);
            // 
            // 车辆自动拍照ToolStripMenuItem
            // 
            this.车辆自动拍照ToolStripMenuItem.Name = "车辆自动拍照ToolStripMenuItem";
            this.车辆自动拍照ToolStripMenuItem.Text = "车辆自动拍照";
            this.车辆自动拍照ToolStripMenuItem.Click += new System.EventHandler(this.车辆自动拍照ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // 车辆调度ToolStripMenuItem
            // 
            this.车辆调度ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.短信ToolStripMenuItem,
            this.电话ToolStripMenuItem});
            this.车辆调度ToolStripMenuItem.Name = "车辆调度ToolStripMenuItem";
            this.车辆调度ToolStripMenuItem.Text = "车辆调度";
            // 
            // 短信ToolStripMenuItem
            // 
            this.短信ToolStripMenuItem.Name = "短信ToolStripMenuItem";
            this.短信ToolStripMenuItem.Text = "短信";
            this.短信ToolStripMenuItem.Click += new System.EventHandler(this.短信ToolStripMenuItem_Click);
            // 
            // 电话ToolStripMenuItem
            // 
            this.电话ToolStripMenuItem.Name = "电话ToolStripMenuItem";
            this.电话ToolStripMenuItem.Text = "电话";
            this.电话ToolStripMenuItem.Click += new System.EventHandler(this.电话ToolStripMenuItem_Click);
            // 
            // 车辆控制ToolStripMenuItem
            // 
            this.车辆控制ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.车加锁ToolStripMenuItem,
            this.车解锁ToolStripMenuItem});
            this.车辆控制ToolStripMenuItem.Name = "车辆控制ToolStripMenuItem";
            this.车辆控制ToolStripMenuItem.Text = "车辆控制";
            // 
            // 车加锁ToolStripMenuItem
            // 
            this.车加锁ToolStripMenuItem.Name = "车加锁ToolStripMenuItem";
            this.车加锁ToolStripMenuItem.Text = "车加锁";
            this.车加锁ToolStripMenuItem.Click += new System.EventHandler(this.车加锁ToolStripMenuItem_Click);
            // 
            // 车解锁ToolStripMenuItem
            // 
            this.车解锁ToolStripMenuItem.Name = "车解锁ToolStripMenuItem";
            this.车解锁ToolStripMenuItem.Text = "车解锁";
            this.车解锁ToolStripMenuItem.Click += new System.EventHandler(this.车解锁ToolStripMenuItem_Click);
            // 
            // 区域设置ToolStripMenuItem
            // 
            this.区域设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.区域设置ToolStripMenuItem1,
            this.线路设置ToolStripMenuItem,
            this.区域管理ToolStripMenuItem1,
            this.区域滞留ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.临时区域查询ToolStripMenuItem});
            this.区域设置ToolStripMenuItem.Name = "区域设置ToolStripMenuItem";
            this.区域设置ToolStripMenuItem.Text = "区域设置";
            // 
            // 区域设置ToolStripMenuItem1
            // 
            this.区域设置ToolStripMenuItem1.Name = "区域设置ToolStripMenuItem1";
            this.区域设置ToolStripMenuItem1.Text = "区域设置";
            this.区域设置ToolStripMenuItem1.Click += new System.EventHandler(this.区域设置ToolStripMenuItem1_Click);
            // 
            // 线路设置ToolStripMenuItem
            // 
            this.线路设置ToolStripMenuItem.Name = "线路设置ToolStripMenuItem";
            this.线路设置ToolStripMenuItem.Text = "线路设置";
            this.线路设置ToolStripMenuItem.Click += new System.EventHandler(this.线路设置ToolStripMenuItem_Click);
            // 
            // 区域管理ToolStripMenuItem1
            // 
            this.区域管理ToolStripMenuItem1.Name = "区域管理ToolStripMenuItem1";
            this.区域管理ToolStripMenuItem1.Text = "区域管理";
            this.区域管理ToolStripMenuItem1.Click += new System.EventHandler(this.区域管理ToolStripMenuItem1_Click);
            // 
            // 区域滞留ToolStripMenuItem
            // 
            this.区域滞留ToolStripMenuItem.Name = "区域滞留ToolStripMenuItem";
            this.区域滞留ToolStripMenuItem.Text = "区域滞留";
            this.区域滞留ToolStripMenuItem.Click += new System.EventHandler(this.区域滞留ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // 临时区域查询ToolStripMenuItem
            // 
            this.临时区域查询ToolStripMenuItem.Name = "临时区域查询ToolStripMenuItem";
            this.临时区域查询ToolStripMenuItem.Text = "临时区域查询";
            this.临时区域查询ToolStripMenuItem.Click += new System.EventHandler(this.临时区域查询ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // formEventToolStripMenuItem
            // 
            this.formEventToolStripMenuItem.Name = "formEventToolStripMenuItem";
            this.formEventToolStripMenuItem.Text = "提问下发";
            this.formEventToolStripMenuItem.Click += new System.EventHandler(this.formEventToolStripMenuItem_Click);
            // 
            // 事件项设置ToolStripMenuItem
            // 
            this.事件项设置ToolStripMenuItem.Name = "事件项设置ToolStripMenuItem";
            this.事件项设置ToolStripMenuItem.Text = "事件项设置";
            this.事件项设置ToolStripMenuItem.Click += new System.EventHandler(this.事件项设置ToolStripMenuItem_Click);
            // 
            // 信息点播菜单设置ToolStripMenuItem
            // 
            this.信息点播菜单设置ToolStripMenuItem.Name = "信息点播菜单设置ToolStripMenuItem";
            this.信息点播菜单设置ToolStripMenuItem.Text = "信息点播菜单设置";
            this.信息点播菜单设置ToolStripMenuItem.Click += new System.EventHandler(this.信息点播菜单设置ToolStripMenuItem_Click);
            // 
            // 存储多媒体数据检索ToolStripMenuItem
            // 
            this.存储多媒体数据检索ToolStripMenuItem.Name = "存储多媒体数据检索ToolStripMenuItem";
            this.存储多媒体数据检索ToolStripMenuItem.Text = "存储多媒体数据检索";
            this.存储多媒体数据检索ToolStripMenuItem.Click += new System.EventHandler(this.存储多媒体数据检索ToolStripMenuItem_Click);
            // 
            // 存储多媒体数据上传命令ToolStripMenuItem
            // 
            this.存储多媒体数据上传命令ToolStripMenuItem.Name = "存储多媒体数据上传命令ToolStripMenuItem";
            this.存储多媒体数据上传命令ToolStripMenuItem.Text = "存储多媒体数据上传命令";
            this.存储多媒体数据上传命令ToolStripMenuItem.Click += new System.EventHandler(this.存储多媒体数据上传命令ToolStripMenuItem_Click);
            // 
            // 行驶记录数据采集命令ToolStripMenuItem
            // 
            this.行驶记录数据采集命令ToolStripMenuItem.Name = "行驶记录数据采集命令ToolStripMenuItem";
            this.行驶记录数据采集命令ToolStripMenuItem.Text = "行驶记录数据采集命令";
            this.行驶记录数据采集命令ToolStripMenuItem.Click += new System.EventHandler(this.行驶记录数据采集命令ToolStripMenuItem_Click);
            // 
            // 信息管理MToolStripMenuItem
            // 
            this.信息管理MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单位信息维护管理ToolStripMenuItem,
            this.车辆信息维护ToolStripMenuItem,
            this.终端设备管理ToolStripMenuItem,
            this.司机信息管理ToolStripMenuItem,
            this.注销车辆管理ToolStripMenuItem,
            this.toolStripSeparator1,
            this.用户管理ToolStripMenuItem,
            this.车辆分配ToolStripMenuItem});
            this.信息管理MToolStripMenuItem.Name = "信息管理MToolStripMenuItem";
            this.信息管理MToolStripMenuItem.Text = "信息管理(&M)";
            // 
            // 单位信息维护管理ToolStripMenuItem
            // 
            this.单位信息维护管理ToolStripMenuItem.Name = "单位信息维护管理ToolStripMenuItem";
            this.单位信息维护管理ToolStripMenuItem.Text = "单位信息维护管理";
            this.单位信息维护管理ToolStripMenuItem.Click += new System.EventHandler(this.单位信息维护管理ToolStripMenuItem_Click);
            // 
            // 车辆信息维护ToolStripMenuItem
            // 
            this.车辆信息维护ToolStripMenuItem.Name = "车辆信息维护ToolStripMenuItem";
            this.车辆信息维护ToolStripMenuItem.Text = "车辆信息维护";
            this.车辆信息维护ToolStripMenuItem.Click += new System.EventHandler(this.车辆信息维护ToolStripMenuItem_Click);
            // 
            // 终端设备管理ToolStripMenuItem
            // 
            this.终端设备管理ToolStripMenuItem.Name = "终端设备管理ToolStripMenuItem";
            this.终端设备管理ToolStripMenuItem.Text = "终端设备管理";
            this.终端设备管理ToolStripMenuItem.Click += new System.EventHandler(this.终端设备管理ToolStripMenuItem_Click_1);
            // 
            // 司机信息管理ToolStripMenuItem
            // 
            this.司机信息管理ToolStripMenuItem.Name = "司机信息管理ToolStripMenuItem";
            this.司机信息管理ToolStripMenuItem.Text = "司机信息管理";
            this.司机信息管理ToolStripMenuItem.Click += new System.EventHandler(this.司机信息管理ToolStripMenuItem_Click);
            // 
            // 注销车辆管理ToolStripMenuItem
            // 
            this.注销车辆管理ToolStripMenuItem.Name = "注销车辆管理ToolStripMenuItem";
            this.注销车辆管理ToolStripMenuItem.Text = "注销车辆管理";
            this.注销车辆管理ToolStripMenuItem.Click += new System.EventHandler(this.注销车辆管理ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // 用户管理ToolStripMenuItem
            // 
            this.用户管理ToolStripMenuItem.Name = "用户管理ToolStripMenuItem";
            this.用户管理ToolStripMenuItem.Text = "用户管理";
            this.用户管理ToolStripMenuItem.Click += new System.EventHandler(this.用户管理ToolStripMenuItem_Click);
            // 
            // 车辆分配ToolStripMenuItem
            // 
            this.车辆分配ToolStripMenuItem.Name = "车辆分配ToolStripMenuItem";
            this.车辆分配ToolStripMenuItem.Text = "车辆分配";
            this.车辆分配ToolStripMenuItem.Click += new System.EventHandler(this.车辆分配ToolStripMenuItem_Click);
            // 
            // 查询统计ToolStripMenuItem
            // 
            this.查询统计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.终端报警信息查询ToolStripMenuItem,
            this.用户操作日志ToolStripMenuItem,
            this.历史拍照查询ToolStripMenuItem,
            this.终端设置参数查询ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.车辆里程统计ToolStripMenuItem,
            this.月单车日行驶里程油耗统计ToolStripMenuItem,
            this.各车行驶里程油耗统计ToolStripMenuItem,
            this.车辆上线率统计ToolStripMenuItem});
            this.查询统计ToolStripMenuItem.Name = "查询统计ToolStripMenuItem";
            this.查询统计ToolStripMenuItem.Text = "查询统计";
            // 
            // 终端报警信息查询ToolStripMenuItem
            // 
            this.终端报警信息查询ToolStripMenuItem.Name = "终端报警信息查询ToolStripMenuItem";
            this.终端报警信息查询ToolStripMenuItem.Text = "终端报警信息查询";
            this.终端报警信息查询ToolStripMenuItem.Click += new System.EventHandler(this.终端报警信息查询ToolStripMenuItem_Click);
            // 
            // 用户操作日志ToolStripMenuItem
            // 
            this.用户操作日志ToolStripMenuItem.Name = "用户操作日志ToolStripMenuItem";
            this.用户操作日志ToolStripMenuItem.Text = "用户操作日志";
            this.用户操作日志ToolStripMenuItem.Click += new System.EventHandler(this.用户操作日志ToolStripMenuItem_Click);
            // 
            // 历史拍照查询ToolStripMenuItem
            // 
            this.历史拍照查询ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.本地图片ToolStripMenuItem,
            this.服务器图片ToolStripMenuItem});
            this.历史拍照查询ToolStripMenuItem.Name = "历史拍照查询ToolStripMenuItem";
            this.历史拍照查询ToolStripMenuItem.Text = "历史拍照查询";
            this.历史拍照查询ToolStripMenuItem.Click += new System.EventHandler(this.历史拍照查询ToolStripMenuItem_Click);
            // 
            // 本地图片ToolStripMenuItem
            // 
            this.本地图片ToolStripMenuItem.Name = "本地图片ToolStripMenuItem";
            this.本地图片ToolStripMenuItem.Text = "本地图片";
            this.本地图片ToolStripMenuItem.Click += new System.EventHandler(this.本地图片ToolStripMenuItem_Click);
            // 
            // 服务器图片ToolStripMenuItem
            // 
            this.服务器图片ToolStripMenuItem.Name = "服务器图片ToolStripMenuItem";
            this.服务器图片ToolStripMenuItem.Text = "服务器图片";
            this.服务器图片ToolStripMenuItem.Click += new System.EventHandler(this.服务器图片ToolStripMenuItem_Click);
            // 
            // 终端设置参数查询ToolStripMenuItem
            // 
            this.终端设置参数查询ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.终端返回ToolStripMenuItem,
            this.数据库存储ToolStripMenuItem});
            this.终端设置参数查询ToolStripMenuItem.Name = "终端设置参数查询ToolStripMenuItem";
            this.终端设置参数查询ToolStripMenuItem.Text = "终端设置参数查询";
            this.终端设置参数查询ToolStripMenuItem.Click += new System.EventHandler(this.终端设置参数查询ToolStripMenuItem_Click);
            // 
            // 终端返回ToolStripMenuItem
            // 
            this.终端返回ToolStripMenuItem.Name = "终端返回ToolStripMenuItem";
            this.终端返回ToolStripMenuItem.Text = "终端返回";
            this.终端返回ToolStripMenuItem.Click += new System.EventHandler(this.终端返回ToolStripMenuItem_Click);
            // 
            // 数据库存储ToolStripMenuItem
            // 
            this.数据库存储ToolStripMenuItem.Name = "数据库存储ToolStripMenuItem";
            this.数据库存储ToolStripMenuItem.Text = "数据库存储";
            this.数据库存储ToolStripMenuItem.Click += new System.EventHandler(this.数据库存储ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // 车辆里程统计ToolStripMenuItem
            // 
            this.车辆里程统计ToolStripMenuItem.Name = "车辆里程统计ToolStripMenuItem";
            this.车辆里程统计ToolStripMenuItem.Text = "车辆里程统计";
            this.车辆里程统计ToolStripMenuItem.Click += new System.EventHandler(this.车辆里程统计ToolStripMenuItem_Click);
            // 
            // 月单车日行驶里程油耗统计ToolStripMenuItem
            // 
            this.月单车日行驶里程油耗统计ToolStripMenuItem.Name = "月单车日行驶里程油耗统计ToolStripMenuItem";
            this.月单车日行驶里程油耗统计ToolStripMenuItem.Text = "月单车日行驶里程油耗统计";
            this.月单车日行驶里程油耗统计ToolStripMenuItem.Click += new System.EventHandler(this.月单车日行驶里程油耗统计ToolStripMenuItem_Click);
            // 
            // 各车行驶里程油耗统计ToolStripMenuItem
            // 
            this.各车行驶里程油耗统计ToolStripMenuItem.Name = "各车行驶里程油耗统计ToolStripMenuItem";
            this.各车行驶里程油耗统计ToolStripMenuItem.Text = "各车行驶里程油耗统计";
            this.各车行驶里程油耗统计ToolStripMenuItem.Click += new System.EventHandler(this.各车行驶里程油耗统计ToolStripMenuItem_Click);
            // 
            // 车辆上线率统计ToolStripMenuItem
            // 
            this.车辆上线率统计ToolStripMenuItem.Name = "车辆上线率统计ToolStripMenuItem";
            this.车辆上线率统计ToolStripMenuItem.Text = "车辆上线率统计";
            this.车辆上线率统计ToolStripMenuItem.Click += new System.EventHandler(this.车辆上线率统计ToolStripMenuItem_Click);
            // 
            // 交通部管理功能ToolStripMenuItem
            // 
            this.交通部管理功能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.从业人员管理ToolStripMenuItem,
            this.运输企业管理ToolStripMenuItem,
            this.toolStripSeparator4,
            this.分道路限速监控管理ToolStripMenuItem,
            this.平台路线报警ToolStripMenuItem,
            this.接触平台ToolStripMenuItem,
            this.设置平台区域报警ToolStripMenuItem,
            this.接触平台区域报警ToolStripMenuItem});
            this.交通部管理功能ToolStripMenuItem.Name = "交通部管理功能ToolStripMenuItem";
            this.交通部管理功能ToolStripMenuItem.Text = "交通部管理功能";
            // 
            // 从业人员管理ToolStripMenuItem
            // 
            this.从业人员管理ToolStripMenuItem.Name = "从业人员管理ToolStripMenuItem";
            this.从业人员管理ToolStripMenuItem.Text = "从业人员管理";
            this.从业人员管理ToolStripMenuItem.Click += new System.EventHandler(this.从业人员管理ToolStripMenuItem_Click);
            // 
            // 运输企业管理ToolStripMenuItem
            // 
            this.运输企业管理ToolStripMenuItem.Name = "运输企业管理ToolStripMenuItem";
            this.运输企业管理ToolStripMenuItem.Text = "运输企业管理";
            this.运输企业管理ToolStripMenuItem.Click += new System.EventHandler(this.运输企业管理ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // 分道路限速监控管理ToolStripMenuItem
            // 
            this.分道路限速监控管理ToolStripMenuItem.Name = "分道路限速监控管理ToolStripMenuItem";
            this.分道路限速监控管理ToolStripMenuItem.Text = "分道路限速监控管理";
            this.分道路限速监控管理ToolStripMenuItem.Click += new System.EventHandler(this.分道路限速监控管理ToolStripMenuItem_Click);
            // 
            // 平台路线报警ToolStripMenuItem
            // 
            this.平台路线报警ToolStripMenuItem.Name = "平台路线报警ToolStripMenuItem";
            this.平台路线报警ToolStripMenuItem.Text = "平台路线报警";
            this.平台路线报警ToolStripMenuItem.Click += new System.EventHandler(this.平台路线报警ToolStripMenuItem_Click);
            // 
            // 接触平台ToolStripMenuItem
            // 
            this.接触平台ToolStripMenuItem.Name = "接触平台ToolStripMenuItem";
            this.接触平台ToolStripMenuItem.Text = "接触平台";
            this.接触平台ToolStripMenuItem.Click += new System.EventHandler(this.接触平台ToolStripMenuItem_Click);
            // 
            // 设置平台区域报警ToolStripMenuItem
            // 
            this.设置平台区域报警ToolStripMenuItem.Name = "设置平台区域报警ToolStripMenuItem";
            this.设置平台区域报警ToolStripMenuItem.Text = "设置平台区域报警";
            this.设置平台区域报警ToolStripMenuItem.Click += new System.EventHandler(this.设置平台区域报警ToolStripMenuItem_Click);
            // 
            // 接触平台区域报警ToolStripMenuItem
            // 
            this.接触平台区域报警ToolStripMenuItem.Name = "接触平台区域报警ToolStripMenuItem";
            this.接触平台区域报警ToolStripMenuItem.Text = "接触平台区域报警";
            this.接触平台区域报警ToolStripMenuItem.Click += new System.EventHandler(this.接触平台区域报警ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.如何使用ToolStripMenuItem,
            this.更新说明ToolStripMenuItem,
            this.toolStripSeparator13,
            this.检测新版本ToolStripMenuItem,
            this.toolStripMenuItem6,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 如何使用ToolStripMenuItem
            // 
            this.如何使用ToolStripMenuItem.Name = "如何使用ToolStripMenuItem";
            this.如何使用ToolStripMenuItem.Text = "如何使用";
            this.如何使用ToolStripMenuItem.Visible = false;
            this.如何使用ToolStripMenuItem.Click += new System.EventHandler(this.如何使用ToolStripMenuItem_Click);
            // 
            // 更新说明ToolStripMenuItem
            // 
            this.更新说明ToolStripMenuItem.Name = "更新说明ToolStripMenuItem";
            this.更新说明ToolStripMenuItem.Text = "更新说明";
            this.更新说明ToolStripMenuItem.Click += new System.EventHandler(this.更新说明ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // 检测新版本ToolStripMenuItem
            // 
            this.检测新版本ToolStripMenuItem.Name = "检测新版本ToolStripMenuItem";
            this.检测新版本ToolStripMenuItem.Text = "检测新版本";
            this.检测新版本ToolStripMenuItem.Click += new System.EventHandler(this.检测新版本ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Visible = false;
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStriptextfindTreeview,
            this.toolStripButton7,
            this.toolStripSeparator26,
            this.toolStripButton18,
            this.toolStripButton17,
            this.toolStripSeparator27,
            this.toolStripButton10,
            this.toolStripButton12,
            this.toolStripButton15,
            this.toolStripButton20,
            this.toolStripButton16,
            this.toolStripButton13,
            this.toolStripSeparator33,
            this.toolStripSplitButton1,
            this.toolStripSplitButton2,
            this.toolStripSplitButton3,
            this.toolStripLabel2,
            this.toolStripTextBox1,
            this.toolStripSplitButton4,
            this.toolStripSplitButton5,
            this.toolStripSeparator10,
            this.toolStripButton1,
            this.toolStripButton28,
            this.toolStripButton31,
            this.toolFullForm,
            this.toolStripButton25,
            this.toolStripSeparator11,
            this.toolStripButton27});
            this.toolStrip4.Location = new System.Drawing.Point(0, 25);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(1264, 25);
            this.toolStrip4.TabIndex = 1;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "车辆查找";
            // 
            // toolStriptextfindTreeview
            // 
            this.toolStriptextfindTreeview.Name = "toolStriptextfindTreeview";
            this.toolStriptextfindTreeview.Size = new System.Drawing.Size(100, 25);
            // Mono sizes a ToolStripTextBox by its text; the minimum width keeps the empty search box visible.
            this.toolStriptextfindTreeview.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Text = "查找";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Text = "打开地图";
            this.toolStripButton18.Click += new System.EventHandler(this.toolStripButton18_Click);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Text = "切换地图";
            this.toolStripButton17.Click += new System.EventHandler(this.toolStripButton17_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Text = "放大";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Text = "缩小";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Text = "漫游";
            this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton15_Click);
            // 
            // toolStripButton20
            // 
            this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton20.Text = "刷新";
            this.toolStripButton20.Click += new System.EventHandler(this.toolStripButton20_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Text = "测距";
            this.toolStripButton16.Click += new System.EventHandler(this.toolStripButton16_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Text = "释放地图";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矩形区域ToolStripMenuItem,
            this.圆形区域ToolStripMenuItem,
            this.多边形区域ToolStripMenuItem});
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Text = "画区域";
            // 
            // 矩形区域ToolStripMenuItem
            // 
            this.矩形区域ToolStripMenuItem.Name = "矩形区域ToolStripMenuItem";
            this.矩形区域ToolStripMenuItem.Text = "矩形区域";
            this.矩形区域ToolStripMenuItem.Click += new System.EventHandler(this.矩形区域ToolStripMenuItem_Click);
            // 
            // 圆形区域ToolStripMenuItem
            // 
            this.圆形区域ToolStripMenuItem.Name = "圆形区域ToolStripMenuItem";
            this.圆形区域ToolStripMenuItem.Text = "圆形区域";
            this.圆形区域ToolStripMenuItem.Click += new System.EventHandler(this.圆形区域ToolStripMenuItem_Click);
            // 
            // 多边形区域ToolStripMenuItem
            // 
            this.多边形区域ToolStripMenuItem.Name = "多边形区域ToolStripMenuItem";
            this.多边形区域ToolStripMenuItem.Text = "多边形区域";
            this.多边形区域ToolStripMenuItem.Click += new System.EventHandler(this.多边形区域ToolStripMenuItem_Click);
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矩形区域ToolStripMenuItem1,
            this.圆形区域ToolStripMenuItem1,
            this.多边形区域ToolStripMenuItem1});
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Text = "平台区域";
            // 
            // 矩形区域ToolStripMenuItem1
            // 
            this.矩形区域ToolStripMenuItem1.Name = "矩形区域ToolStripMenuItem1";
            this.矩形区域ToolStripMenuItem1.Text = "矩形区域";
            this.矩形区域ToolStripMenuItem1.Click += new System.EventHandler(this.矩形区域ToolStripMenuItem1_Click);
            // 
            // 圆形区域ToolStripMenuItem1
            // 
            this.圆形区域ToolStripMenuItem1.Name = "圆形区域ToolStripMenuItem1";
            this.圆形区域ToolStripMenuItem1.Text = "圆形区域";
            this.圆形区域ToolStripMenuItem1.Click += new System.EventHandler(this.圆形区域ToolStripMenuItem1_Click);
            // 
            // 多边形区域ToolStripMenuItem1
            // 
            this.多边形区域ToolStripMenuItem1.Name = "多边形区域ToolStripMenuItem1";
            this.多边形区域ToolStripMenuItem1.Text = "多边形区域";
            this.多边形区域ToolStripMenuItem1.Click += new System.EventHandler(this.多边形区域ToolStripMenuItem1_Click);
            // 
            // toolStripSplitButton3
            // 
            this.toolStripSplitButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.终端线路ToolStripMenuItem,
            this.系统线路ToolStripMenuItem});
            this.toolStripSplitButton3.Name = "toolStripSplitButton3";
            this.toolStripSplitButton3.Text = "线路";
            // 
            // 终端线路ToolStripMenuItem
            // 
            this.终端线路ToolStripMenuItem.Name = "终端线路ToolStripMenuItem";
            this.终端线路ToolStripMenuItem.Text = "终端线路";
            this.终端线路ToolStripMenuItem.Click += new System.EventHandler(this.终端线路ToolStripMenuItem_Click);
            // 
            // 系统线路ToolStripMenuItem
            // 
            this.系统线路ToolStripMenuItem.Name = "系统线路ToolStripMenuItem";
            this.系统线路ToolStripMenuItem.Text = "系统线路";
            this.系统线路ToolStripMenuItem.Click += new System.EventHandler(this.系统线路ToolStripMenuItem_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "线宽";
            this.toolStripLabel2.Visible = false;
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(40, 25);
            this.toolStripTextBox1.Text = "60";
            this.toolStripTextBox1.Visible = false;
            // 
            // toolStripSplitButton4
            // 
            this.toolStripSplitButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矩形查车ToolStripMenuItem,
            this.圆形查车ToolStripMenuItem,
            this.多边形查车ToolStripMenuItem});
            this.toolStripSplitButton4.Name = "toolStripSplitButton4";
            this.toolStripSplitButton4.Text = "区域查车";
            // 
            // 矩形查车ToolStripMenuItem
            // 
            this.矩形查车ToolStripMenuItem.Name = "矩形查车ToolStripMenuItem";
            this.矩形查车ToolStripMenuItem.Text = "矩形查车";
            this.矩形查车ToolStripMenuItem.Click += new System.EventHandler(this.矩形查车ToolStripMenuItem_Click);
            // 
            // 圆形查车ToolStripMenuItem
            // 
            this.圆形查车ToolStripMenuItem.Name = "圆形查车ToolStripMenuItem";
            this.圆形查车ToolStripMenuItem.Text = "圆形查车";
            this.圆形查车ToolStripMenuItem.Click += new System.EventHandler(this.圆形查车ToolStripMenuItem_Click);
            // 
            // 多边形查车ToolStripMenuItem
            // 
            this.多边形查车ToolStripMenuItem.Name = "多边形查车ToolStripMenuItem";
            this.多边形查车ToolStripMenuItem.Text = "多边形查车";
            this.多边形查车ToolStripMenuItem.Click += new System.EventHandler(this.多边形查车ToolStripMenuItem_Click);
            // 
            // toolStripSplitButton5
            // 
            this.toolStripSplitButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单个清楚ToolStripMenuItem,
            this.全部清楚ToolStripMenuItem});
            this.toolStripSplitButton5.Name = "toolStripSplitButton5";
            this.toolStripSplitButton5.Text = "清除标注";
            // 
            // 单个清楚ToolStripMenuItem
            // 
            this.单个清楚ToolStripMenuItem.Name = "单个清楚ToolStripMenuItem";
            this.单个清楚ToolStripMenuItem.Text = "单个清楚";
            this.单个清楚ToolStripMenuItem.Click += new System.EventHandler(this.单个清楚ToolStripMenuItem_Click);
            // 
            // 全部清楚ToolStripMenuItem
            // 
            this.全部清楚ToolStripMenuItem.Name = "全部清楚ToolStripMenuItem";
            this.全部清楚ToolStripMenuItem.Text = "全部清楚";
            this.全部清楚ToolStripMenuItem.Click += new System.EventHandler(this.全部清楚ToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "导出地图";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton28
            // 
            this.toolStripButton28.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton28.Name = "toolStripButton28";
            this.toolStripButton28.Text = "图标设置";
            this.toolStripButton28.Click += new System.EventHandler(this.toolStripButton28_Click);
            // 
            // toolStripButton31
            // 
            this.toolStripButton31.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton31.Name = "toolStripButton31";
            this.toolStripButton31.Text = "显示信息框";
            this.toolStripButton31.Click += new System.EventHandler(this.toolStripButton31_Click);
            // 
            // toolFullForm
            // 
            this.toolFullForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolFullForm.Name = "toolFullForm";
            this.toolFullForm.Text = "全屏";
            this.toolFullForm.Click += new System.EventHandler(this.toolFullForm_Click);
            // 
            // toolStripButton25
            // 
            this.toolStripButton25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton25.Name = "toolStripButton25";
            this.toolStripButton25.Text = "备用";
            this.toolStripButton25.Visible = false;
            this.toolStripButton25.Click += new System.EventHandler(this.toolStripButton25_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // toolStripButton27
            // 
            this.toolStripButton27.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton27.Name = "toolStripButton27";
            this.toolStripButton27.Text = "退出";
            this.toolStripButton27.Click += new System.EventHandler(this.toolStripButton27_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripSeparator12,
            this.toolStripButton9});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 74);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(24, 443);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.Visible = false;
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Text = "车辆列表";
            this.toolStripButton8.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click_1);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Text = "备用";
            this.toolStripButton9.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabe_ToCar_Online,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel10});
            this.statusStrip1.Location = new System.Drawing.Point(0, 739);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "网络: 未连接";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "就绪";
            // 
            // toolStripStatusLabe_ToCar_Online
            // 
            this.toolStripStatusLabe_ToCar_Online.IsLink = true;
            this.toolStripStatusLabe_ToCar_Online.Name = "toolStripStatusLabe_ToCar_Online";
            this.toolStripStatusLabe_ToCar_Online.Text = "在线车辆";
            this.toolStripStatusLabe_ToCar_Online.Click += new System.EventHandler(this.toolStripStatusLabe_ToCar_Online_Click);
            this.toolStripStatusLabe_ToCar_Online.DoubleClick += new System.EventHandler(this.toolStripStatusLabe_ToCar_Online_DoubleClick);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "当前操作人员:";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Text = "权限:";
            // 
            // toolStripStatusLabel10
            // 
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Text = "所属单位:";
            // 
            // panelbiaoti
            // 
            this.panelbiaoti.BackColor = System.Drawing.Color.SteelBlue;
            this.panelbiaoti.Controls.Add(this.linkLabel1);
            this.panelbiaoti.Controls.Add(this.pictureBox2);
            this.panelbiaoti.Controls.Add(this.label3);
            this.panelbiaoti.Controls.Add(this.pictureBox1);
            this.panelbiaoti.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelbiaoti.Location = new System.Drawing.Point(0, 0);
            this.panelbiaoti.Name = "panelbiaoti";
            this.panelbiaoti.Size = new System.Drawing.Size(1264, 60);
            this.panelbiaoti.TabIndex = 13;
            this.panelbiaoti.Visible = false;
            this.panelbiaoti.Paint += new System.Windows.Forms.PaintEventHandler(this.panelbiaoti_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(70, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "GPS车辆监控";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Location = new System.Drawing.Point(990, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(180, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkColor = System.Drawing.Color.White;
            this.linkLabel1.Location = new System.Drawing.Point(1190, 24);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "退出系统";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.panel3);
            this.panelRight.Controls.Add(this.lblTime);
            this.panelRight.Controls.Add(this.RunLab1);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRight.Location = new System.Drawing.Point(0, 50);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(1264, 24);
            this.panelRight.TabIndex = 2;
            // 
            // lblTime
            // 
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTime.Location = new System.Drawing.Point(1024, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(240, 24);
            this.lblTime.TabIndex = 1;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.linkLabel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(664, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(360, 24);
            this.panel3.TabIndex = 0;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(10, 6);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(77, 12);
            this.linkLabel2.TabIndex = 0;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "设置显示内容";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // RunLab1
            // 
            this.RunLab1.AutoSize = true;
            this.RunLab1.ForeColor = System.Drawing.Color.Red;
            this.RunLab1.Location = new System.Drawing.Point(400, 6);
            this.RunLab1.Name = "RunLab1";
            this.RunLab1.Size = new System.Drawing.Size(71, 12);
            this.RunLab1.TabIndex = 2;
            this.RunLab1.Text = "GPS车辆监控";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelTree);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 74);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(230, 462);
            this.panelLeft.TabIndex = 5;
            // 
            // panelTree
            // 
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(230, 462);
            this.panelTree.TabIndex = 0;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(230, 74);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 462);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            // 
            // panbottom
            // 
            this.panbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panbottom.Location = new System.Drawing.Point(0, 539);
            this.panbottom.Name = "panbottom";
            this.panbottom.Size = new System.Drawing.Size(1264, 200);
            this.panbottom.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 536);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1264, 3);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.splitter4);
            this.panel2.Controls.Add(this.panelRight1);
            this.panel2.Controls.Add(this.ShowLable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(984, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 462);
            this.panel2.TabIndex = 7;
            // 
            // ShowLable
            // 
            this.ShowLable.Dock = System.Windows.Forms.DockStyle.Top;
            this.ShowLable.ForeColor = System.Drawing.Color.Blue;
            this.ShowLable.Location = new System.Drawing.Point(0, 0);
            this.ShowLable.Name = "ShowLable";
            this.ShowLable.Size = new System.Drawing.Size(280, 20);
            this.ShowLable.TabIndex = 0;
            this.ShowLable.Text = "报警与图片";
            this.ShowLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRight1
            // 
            this.panelRight1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRight1.Location = new System.Drawing.Point(0, 20);
            this.panelRight1.Name = "panelRight1";
            this.panelRight1.Size = new System.Drawing.Size(280, 240);
            this.panelRight1.TabIndex = 1;
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Location = new System.Drawing.Point(0, 260);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(280, 3);
            this.splitter4.TabIndex = 2;
            this.splitter4.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 263);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 199);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆状态";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.Size = new System.Drawing.Size(274, 156);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "项目";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "内容";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(3, 173);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(274, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "隐藏";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Location = new System.Drawing.Point(981, 74);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 462);
            this.splitter3.TabIndex = 8;
            this.splitter3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(233, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(748, 462);
            this.panel1.TabIndex = 9;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(748, 462);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.tabPage1.Controls.Add(this.pmap);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(740, 436);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "实时监控";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(740, 436);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // pmap
            // 
            this.pmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmap.Location = new System.Drawing.Point(0, 0);
            this.pmap.Name = "pmap";
            this.pmap.Size = new System.Drawing.Size(740, 436);
            this.pmap.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pmapjk);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(740, 436);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "车辆跟踪";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pmapjk
            // 
            this.pmapjk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmapjk.Location = new System.Drawing.Point(0, 0);
            this.pmapjk.Name = "pmapjk";
            this.pmapjk.Size = new System.Drawing.Size(740, 436);
            this.pmapjk.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panbottom);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.toolStrip4);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panelbiaoti);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "GPS车辆监控";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelbiaoti.ResumeLayout(false);
            this.panelbiaoti.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panbottom.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
