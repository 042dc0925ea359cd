/*
 * Declares the fields of the main window's partial class: the controls on the form (panels,
 * splitters, tab pages, a browser, a grid, timers, and many menu, toolbar and status-strip items),
 * plus a static slot for a FormMain instance, two map-symbol helpers and a MapX map control. It
 * also imports the native MapxInit entry point and overrides Dispose. Dispose releases the
 * `components` container first and then lets the base Form tear down the rest, so the container's
 * items are released before the window itself.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxMapXLib;
using MapxOper;

namespace velvaBex
{
    /// <summary>
    /// 主窗体（地图与业务区容器、主菜单与工具栏）
    /// </summary>
    public partial class FormMain : Form
    {
        #region 属性与字段
        /// <summary>
        /// A compile-time constant of 11. As a `const`, its value is copied into every place that
        /// uses it when the code is compiled.
        /// </summary>
        private const int CLOSE_SIZE = 11;

        /// <summary>
        /// Container passed to Dispose below. It may be null, which is why Dispose checks it before
        /// use.
        /// </summary>
        private IContainer components;

        private PictureBox pictureBox1;
        private Label label3;
        private LinkLabel linkLabel1;
        private Label lblTime;
        /// <summary>
        /// Declared public, unlike most controls here, so code outside this class can reach this
        /// panel directly through a FormMain reference such as the static `fmain`.
        /// </summary>
        public Panel panelbiaoti;
        /// <summary>
        /// Two separate timers, so each can run on its own interval and be started or stopped
        /// without affecting the other.
        /// </summary>
        private Timer timer1;
        private Timer timer2;
        public Panel panbottom;
        private Splitter splitter1;
        public Panel panelLeft;
        private Splitter splitter2;
        /// <summary>
        /// Public tab control and tab pages, so other classes can switch tabs or add content to a
        /// page without going through methods on this form.
        /// </summary>
        public TabControl tabControl1;
        public TabPage tabPage1;
        public Panel pmap;
        public TabPage tabPage2;
        private Panel pmapjk;
        public Panel panel1;
        public MenuStrip menuStrip1;
        public WebBrowser webBrowser1;
        private Splitter splitter3;
        private ToolStrip toolStrip4;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator26;
        /// <summary>
        /// Public text box on a toolbar strip, so outside code can read or set the search text it
        /// holds.
        /// </summary>
        public ToolStripTextBox toolStriptextfindTreeview;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripButton toolStripButton18;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolFullForm;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton27;
        /// <summary>
        /// Menu items keep their Chinese captions in their field names. Renaming one means changing
        /// every reference to it in the other parts of this partial class.
        /// </summary>
        private ToolStripMenuItem 系统SToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem 图标设置ToolStripMenuItem;
        private ToolStripMenuItem 密码更改ToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem 设定二次密码ToolStripMenuItem;
        private ToolStripMenuItem 退出系统ToolStripMenuItem;
        private ToolStripMenuItem 信息管理MToolStripMenuItem;
        private ToolStripMenuItem 单位信息维护管理ToolStripMenuItem;
        private ToolStripMenuItem 车辆信息维护ToolStripMenuItem;
        private ToolStripMenuItem 用户管理ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 车辆分配ToolStripMenuItem;
        private ToolStripMenuItem 查询统计ToolStripMenuItem;
        private ToolStripMenuItem 终端报警信息查询ToolStripMenuItem;
        private ToolStripMenuItem 用户操作日志ToolStripMenuItem;
        private ToolStripMenuItem 历史拍照查询ToolStripMenuItem;
        private ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 交通部管理功能ToolStripMenuItem;
        private ToolStripMenuItem 从业人员管理ToolStripMenuItem;
        private ToolStripMenuItem 运输企业管理ToolStripMenuItem;
        private ToolStripMenuItem 终端设置参数查询ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 车辆里程统计ToolStripMenuItem;
        /// <summary>
        /// Public toolbar button and text box, so code outside the form can change their text or
        /// state directly.
        /// </summary>
        public ToolStripButton toolStripLabel2;
        public ToolStripTextBox toolStripTextBox1;
        private ToolStripMenuItem 月单车日行驶里程油耗统计ToolStripMenuItem;
        private ToolStripMenuItem 各车行驶里程油耗统计ToolStripMenuItem;
        private ToolStripButton toolStripButton17;
        /// <summary>
        /// Status labels that are public can be written from other classes to show status text. The
        /// private `toolStripStatusLabel5` and `toolStripStatusLabel10` can only be changed from
        /// inside FormMain.
        /// </summary>
        public ToolStripStatusLabel toolStripStatusLabel1;
        public ToolStripStatusLabel toolStripStatusLabel2;
        public ToolStripStatusLabel toolStripStatusLabel3;
        public ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        /// <summary>
        /// Public status label whose name suggests an online count. Only its type is shown here, so
        /// treat it as a plain text label.
        /// </summary>
        public ToolStripStatusLabel toolStripStatusLabe_ToCar_Online;
        public StatusStrip statusStrip1;
        private Panel panelRight;
        public Label RunLab1;
        private ToolStripMenuItem 帮助ToolStripMenuItem;
        private ToolStripMenuItem 如何使用ToolStripMenuItem;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton toolStripButton25;
        private ToolStripMenuItem 图示ToolStripMenuItem;
        private ToolStripMenuItem 工具栏ToolStripMenuItem;
        private ToolStripMenuItem 显示图片ToolStripMenuItem;
        private ToolStripMenuItem 显示文字ToolStripMenuItem;
        private ToolStripMenuItem 图片加文字ToolStripMenuItem;
        private ToolStripMenuItem 车辆列表ToolStripMenuItem;
        private ToolStripMenuItem 位置列表ToolStripMenuItem;
        private ToolStripMenuItem gPS设置ToolStripMenuItem;
        public ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        public ToolStrip toolStrip2;
        private ToolStripMenuItem 终端参数设置ToolStripMenuItem1;
        private ToolStripMenuItem 车辆监听ToolStripMenuItem;
        private ToolStripMenuItem 区域设置ToolStripMenuItem;
        private ToolStripMenuItem 拍照ToolStripMenuItem;
        private ToolStripMenuItem 录音ToolStripMenuItem1;
        private ToolStripMenuItem 线路设置ToolStripMenuItem;
        private ToolStripMenuItem 区域管理ToolStripMenuItem1;
        private ToolStripMenuItem 区域设置ToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 临时区域查询ToolStripMenuItem;
        private ToolStripMenuItem 车辆控制ToolStripMenuItem;
        private ToolStripMenuItem 车加锁ToolStripMenuItem;
        private ToolStripMenuItem 车解锁ToolStripMenuItem;
        private ToolStripMenuItem formEventToolStripMenuItem;
        private ToolStripMenuItem 事件项设置ToolStripMenuItem;
        private ToolStripMenuItem 存储多媒体数据检索ToolStripMenuItem;
        private ToolStripMenuItem 存储多媒体数据上传命令ToolStripMenuItem;
        private ToolStripMenuItem 信息点播菜单设置ToolStripMenuItem;
        public Panel panel2;
        public Panel panelRight1;
        private ToolStripStatusLabel toolStripStatusLabel10;
        private ToolStripMenuItem 终端控制ToolStripMenuItem;
        private ToolStripMenuItem 行驶记录数据采集命令ToolStripMenuItem;
        private ToolStripMenuItem 本地图片ToolStripMenuItem;
        private ToolStripMenuItem 服务器图片ToolStripMenuItem;
        private ToolStripMenuItem 图片接收框ToolStripMenuItem;
        private ToolStripMenuItem 车辆自动拍照ToolStripMenuItem;
        private ToolStripMenuItem 区域滞留ToolStripMenuItem;
        public PictureBox pictureBox2;
        private ToolStripButton toolStripButton28;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem 更新说明ToolStripMenuItem;
        private ToolStripButton toolStripButton31;
        private ToolStripMenuItem 车辆上线率统计ToolStripMenuItem;
        private ToolStripMenuItem 数据库存储ToolStripMenuItem;
        private ToolStripMenuItem 终端返回ToolStripMenuItem;
        private ToolStripMenuItem 分道路限速监控管理ToolStripMenuItem;
        private ToolStripMenuItem 注销车辆管理ToolStripMenuItem;
        private ToolStripMenuItem 车辆调度ToolStripMenuItem;
        private ToolStripMenuItem 短信ToolStripMenuItem;
        private ToolStripMenuItem 电话ToolStripMenuItem;
        private ToolStripMenuItem 司机信息管理ToolStripMenuItem;
        private ToolStripMenuItem 平台路线报警ToolStripMenuItem;
        private ToolStripMenuItem 设置平台区域报警ToolStripMenuItem;
        private ToolStripMenuItem 接触平台ToolStripMenuItem;
        private ToolStripMenuItem 接触平台区域报警ToolStripMenuItem;
        private Splitter splitter4;
        /// <summary>
        /// Private grid. Unlike the public panels, only code inside FormMain can fill or read it.
        /// </summary>
        private DataGridView dataGridView1;
        private Button button1;
        public GroupBox groupBox1;
        public Panel panelTree;
        public Label ShowLable;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem 矩形区域ToolStripMenuItem;
        private ToolStripMenuItem 圆形区域ToolStripMenuItem;
        private ToolStripMenuItem 多边形区域ToolStripMenuItem;
        private ToolStripSplitButton toolStripSplitButton2;
        private ToolStripMenuItem 矩形区域ToolStripMenuItem1;
        private ToolStripMenuItem 圆形区域ToolStripMenuItem1;
        private ToolStripMenuItem 多边形区域ToolStripMenuItem1;
        private ToolStripSplitButton toolStripSplitButton3;
        private ToolStripMenuItem 终端线路ToolStripMenuItem;
        private ToolStripMenuItem 系统线路ToolStripMenuItem;
        private ToolStripSplitButton toolStripSplitButton4;
        private ToolStripMenuItem 矩形查车ToolStripMenuItem;
        private ToolStripMenuItem 圆形查车ToolStripMenuItem;
        private ToolStripMenuItem 多边形查车ToolStripMenuItem;
        private ToolStripSplitButton toolStripSplitButton5;
        private ToolStripMenuItem 单个清楚ToolStripMenuItem;
        private ToolStripMenuItem 全部清楚ToolStripMenuItem;
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// Save dialog kept as a field, so one instance can be shown many times instead of creating
        /// a new dialog each time.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Panel panel3;
        public LinkLabel linkLabel2;
        private ToolStripMenuItem 检测新版本ToolStripMenuItem;
        private ToolStripMenuItem 终端设备管理ToolStripMenuItem;



        /// <summary>
        /// Static, so every FormMain shares one slot holding a single reference. It stays null
        /// until some code assigns it, and any caller that reads it first will get null.
        /// </summary>
        public static FormMain fmain;

        /// <summary>
        /// Helper of the ClearSymbol type from the MapxOper namespace. Like `cs`, it is null until
        /// assigned.
        /// </summary>
        private ClearSymbol cls;    //清除标注

        private CreatSymbol cs;     //创建标注

        /// <summary>
        /// The MapX map as an ActiveX wrapper from AxMapXLib. It is private, so outside classes
        /// cannot reach the map through this field.
        /// </summary>
        private AxMap mapMain;
        #endregion

        /// <summary>
        /// Binds to the native `MapxInit` export in mapxhlp.dll. The runtime loads the DLL on the
        /// first call, not when the form is created, so a missing DLL raises DllNotFoundException
        /// at that call. Because no CharSet is given, the two string arguments are marshalled with
        /// the default rules, and the C# `long` return value is 64-bit.
        /// </summary>
        [DllImport("mapxhlp.dll", EntryPoint = "MapxInit")]
        public static extern long MapxInit(string filepath, string filepathname, int handl);

        /// <summary>
        /// Standard disposal override. `disposing` is true when Dispose() is called explicitly and
        /// false when called from a finalizer. Managed objects are touched only in the true case,
        /// because during finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. When `disposing` is false, managed objects must be left
            // alone. When `components` is null, calling Dispose on it would throw
            // NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base Form always releases its own window handle and child
            // controls, even when the container was skipped.
            base.Dispose(disposing);
        }
    }
}
