/*
 * Displays vehicle positions from publicVar.ReceiveInfo on a MapX control and can locate or follow
 * one vehicle. It also turns numbered custom drawing tools into saved areas and routes, or into
 * area searches whose results are listed in FormFindArea. map_Load registers the tool numbers,
 * toolbar and menu handlers put them into mapMain.CurrentTool, and the mouse, ToolUsed and
 * PolyToolUsed events branch on the same numbers. One shared instance comes from getFrom, and
 * several symbol methods draw on getFrom().mapMain. Fields carry state between events: oldpt holds
 * a circle centre, Dis, DisSum and width follow a polyline, and xx and yy fix the slider's zoom
 * centre.
 */
namespace velvaBex
{
    using AxMapXLib;
    using MapXLib;
    using MapxOper;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using XComponent.SliderBar;
    using velvaBex.Class;
    using velvaBex.交通部;

    /// <summary>
    /// Form that wraps the mapMain control. Besides its own event handlers, it offers public
    /// methods that other forms call to place, move, clear and locate vehicle symbols and to run
    /// area searches.
    /// </summary>
    public class map : Form
    {
        /// <summary>
        /// View restored by tsbHome_Click, which passes these as zoom and centre to ZoomTo; any
        /// exception from that call is swallowed.
        /// </summary>
        private double MapZoom;
        private double CenterX;
        private double CenterY;
        /// <summary>
        /// Shared instance handed out by getFrom. CreatMapbmp, CreatMapbmpNoPanel, CreatAlarmBmp,
        /// MoveMapbmp and MoveMapbmpTrue draw on its mapMain, so they act on this instance even
        /// when called through another map object.
        /// </summary>
        public static map fmap;
        /// <summary>
        /// Created in map_Load around mapMain; it opens the startup geoset and any file picked in
        /// toolStripButton7_Click.
        /// </summary>
        private mapEdit mapedit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        public AxMapXLib.AxMap mapMain;
        private System.Windows.Forms.ToolStripButton tsbSymbolInfo;
        private System.Windows.Forms.ToolStripButton tsbHome;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        public XComponent.SliderBar.MACTrackBar macTrackBar1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox textBoxY1;
        public System.Windows.Forms.TextBox textBoxY2;
        public System.Windows.Forms.TextBox textBoxX2;
        public System.Windows.Forms.TextBox textBoxX1;
        public System.Windows.Forms.Label mapLabel;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton t_轨迹回放;
        public System.Windows.Forms.Label ShowLable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 选中车辆ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem 添加区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem 多边形区域ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加线路ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 删除图元ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选中删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全屏ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 区域查车ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画圆查车ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画方查车ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 多边形查车ToolStripMenuItem;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Set to "圆形区域" by the 标注圆心查车 menu handler before it switches to tool 503.
        /// </summary>
        public string BAid = "";
        /// <summary>
        /// Persists map choices under the "默认加载地图" section: the Geoset path when a map file is
        /// opened, and CityX and CityY when a centre city is picked.
        /// </summary>
        private iniFile ini = new iniFile();
        /// <summary>
        /// Length of the newest polyline segment, in the units that mapMain.Distance returns; the
        /// formatting code treats it as kilometres.
        /// </summary>
        private double Dis = 0.0;
        /// <summary>
        /// Running total of Dis over the current polyline for tools 501 and 701.
        /// </summary>
        private double DisSum = 0.0;
        /// <summary>
        /// Total and segment labels built from DisSum and Dis. A value between 0 and 5 is
        /// multiplied by 1000 and given "米"; any other value is shown as is with "公里".
        /// </summary>
        public string DisSumStr = "";
        public string DisStr = "";
        /// <summary>
        /// Polygon most recently used for a 504 search; it is kept after Por_FindCar returns.
        /// </summary>
        private Points pts_dbx = new Points();
        public int xianluWidth = 0;
        /// <summary>
        /// Comma-separated route widths gathered during tool 101, one entry per in-progress event,
        /// such as "80,60,"; the end event splits it apart.
        /// </summary>
        public string width = "";
        /// <summary>
        /// Circle centre recorded on left mouse-down for tools 103, 503 and 703. Mouse-up reads it
        /// as the centre and sets it back to null, and while it is non-null, mouse-down keeps the
        /// earlier point.
        /// </summary>
        private MapXLib.Point oldpt = null;
        /// <summary>
        /// Centre that the zoom slider zooms around. While xx is 0.0 the slider captures the
        /// current map centre, and CreatMapbmp overwrites both values with the located vehicle's
        /// position.
        /// </summary>
        public double xx = 0.0;
        public double yy = 0.0;
        private IContainer components = null;
        /// <summary>
        /// Static table shared by setCenter, which rebuilds it from a layer's features, and the
        /// centre-city combo handler, which searches it by name. Column 0 holds the name, and
        /// columns 1 and 2 hold the centre X and Y as strings.
        /// </summary>
        private static DataTable dt = new DataTable();

        public map()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates the shared form on the first call and returns the same object afterwards. The
        /// constructor stays public, so new map() still creates separate forms that are not fmap.
        /// </summary>
        public static map getFrom()
        {
            if (fmap == null)
            {
                fmap = new map();
            }
            return fmap;
        }

        /// <summary>
        /// Shows the form only when isShow is false. The first Show raises Load, and map_Load sets
        /// isShow to true, so the next call only clears the flag without showing; the call after
        /// that shows the form again.
        /// </summary>
        public void ShowFrom()
        {
            if (!isShow)
            {
                base.Show();
            }
            else
            {
                isShow = false;
            }
        }

        /// <summary>
        /// Circle search: each feature of layer "templayer" within n of (Lon, Lat), measured in
        /// publicVar.fUnit, whose name is a key in ReceiveInfo becomes a row in FormFindArea's
        /// listView2, which is cleared first. A bad Lon or Lat, or a missing layer, ends in the
        /// outer catch, which only writes the message to the console and leaves the list as it was.
        /// </summary>
        public void findCar(string Lon, string Lat, double n)
        {
            try
            {
                double lon = double.Parse(Lon);
                double lat = double.Parse(Lat);
                MapXLib.Point center = new MapXLib.Point();
                center.Set(lon, lat);
                Layer layer = this.mapMain.Layers.Item("templayer");
                Features found = layer.SearchWithinDistance(center, n, publicVar.fUnit, 0);
                if (found != null)
                {
                    FormFindArea.getForm().listView2.Items.Clear();
                    // MapX collections are 1-based, so the loop runs from 1 to Count inclusive.
                    for (int i = 1; i <= found.Count; i++)
                    {
                        string name = found.Item(i).Name;
                        // Features with these name prefixes share the layer but are not vehicle
                        // entries, such as the "区域" shapes drawn by the area tools, so they are
                        // skipped before the lookup.
                        if (name.StartsWith("BZ:") || name.StartsWith("JZ:") || name.StartsWith("区域") || name.StartsWith("  ."))
                        {
                            continue;
                        }
                        try
                        {
                            // The Hashtable lookup yields null for names with no entry, and those
                            // are skipped. The inner catch drops an entry whose value is not a
                            // ReceiveMsg without stopping the loop. Columns are name, xingshi,
                            // groupname, weizhi, an empty column, lon and lat, and the Tag carries
                            // simm.
                            ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[name];
                            if (msg != null)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = name;
                                item.SubItems.Add(msg.xingshi);
                                item.SubItems.Add(msg.groupname);
                                item.SubItems.Add(msg.weizhi);
                                item.SubItems.Add("");
                                item.SubItems.Add(msg.lon);
                                item.SubItems.Add(msg.lat);
                                item.Tag = msg.simm;
                                FormFindArea.getForm().listView2.Items.Add(item);
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The title reports the number of listed rows; the form is shown and raised
                    // even when the count is 0.
                    FormFindArea.getForm().Text = "共查询到 " + FormFindArea.getForm().listView2.Items.Count.ToString() + "条记录";
                    FormFindArea.getForm().Show();
                    FormFindArea.getForm().TopLevel = true;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Rectangle version of findCar. It uses the same layer, name filter and row layout, but
        /// hits come from SearchWithinRectangle on rect, so no distance unit is involved.
        /// </summary>
        public void findCarRectangle(MapXLib.Rectangle rect)
        {
            try
            {
                Layer layer = this.mapMain.Layers.Item("templayer");
                Features found = layer.SearchWithinRectangle(rect, 0);
                if (found != null)
                {
                    FormFindArea.getForm().listView2.Items.Clear();
                    for (int i = 1; i <= found.Count; i++)
                    {
                        string name = found.Item(i).Name;
                        if (name.StartsWith("BZ:") || name.StartsWith("JZ:") || name.StartsWith("区域") || name.StartsWith("  ."))
                        {
                            continue;
                        }
                        try
                        {
                            ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[name];
                            if (msg != null)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = name;
                                item.SubItems.Add(msg.xingshi);
                                item.SubItems.Add(msg.groupname);
                                item.SubItems.Add(msg.weizhi);
                                item.SubItems.Add("");
                                item.SubItems.Add(msg.lon);
                                item.SubItems.Add(msg.lat);
                                item.Tag = msg.simm;
                                FormFindArea.getForm().listView2.Items.Add(item);
                            }
                        }
                        catch
                        {
                        }
                    }
                    FormFindArea.getForm().Text = "共查询到 " + FormFindArea.getForm().listView2.Items.Count.ToString() + "条记录";
                    FormFindArea.getForm().Show();
                    FormFindArea.getForm().TopLevel = true;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Even-odd ray casting: counts the polygon edges that cross a horizontal ray from p toward
        /// +X, and an odd count means inside. For the square (0,0),(2,0),(2,2),(0,2) and p=(1,1),
        /// only edge (2,0)-(2,2) crosses, at x=2&gt;1, so the count is 1 and p is inside. For
        /// p=(3,1), the crossings at x=2 and x=0 both lie left of 3, so the count is 0 and p is
        /// outside. Any exception returns false.
        /// </summary>
        public bool PtInPolygon(MapXLib.Point p, Points ptPolygon, int nCount)
        {
            int crossings = 0;
            try
            {
                for (int i = 1; i <= nCount; i++)
                {
                    MapXLib.Point p1 = ptPolygon.Item(i);
                    Console.WriteLine(p1.X.ToString() + p1.Y.ToString());
                    // Wraps the last vertex back to the first, so the polygon need not repeat its
                    // first point: with nCount=4, i=4 gives index 1.
                    MapXLib.Point p2 = ptPolygon.Item((i % nCount) + 1);
                    // A horizontal edge never crosses a horizontal ray. Skipping it also keeps
                    // p2.Y - p1.Y from being 0 in the division below.
                    if (p1.Y == p2.Y)
                    {
                        continue;
                    }
                    // Half-open test, with the low end included and the high end excluded. A
                    // vertex shared by two edges at p.Y is counted for only one of them, so a ray
                    // through a vertex does not flip the result twice.
                    if (p.Y < this.min(p1.Y, p2.Y))
                    {
                        continue;
                    }
                    if (p.Y >= this.max(p1.Y, p2.Y))
                    {
                        continue;
                    }
                    // Linear interpolation of the X where the edge meets the line y = p.Y. For
                    // edge (0,0)-(2,4) at p.Y=1: (1*2)/4 + 0 = 0.5.
                    double crossX = (((p.Y - p1.Y) * (p2.X - p1.X)) / (p2.Y - p1.Y)) + p1.X;
                    if (crossX > p.X)
                    {
                        crossings++;
                    }
                }
                return (crossings % 2) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the smaller value, or the first when they are equal; PtInPolygon uses it for an
        /// edge's lower Y.
        /// </summary>
        private double min(double y1, double y2)
        {
            try
            {
                if (y1 <= y2)
                {
                    return y1;
                }
                return y2;
            }
            catch
            {
                return y1;
            }
        }

        /// <summary>
        /// Returns the larger value, or the first when they are equal; PtInPolygon uses it for an
        /// edge's upper Y.
        /// </summary>
        private double max(double y1, double y2)
        {
            try
            {
                if (y1 >= y2)
                {
                    return y1;
                }
                return y2;
            }
            catch
            {
                return y1;
            }
        }

        /// <summary>
        /// Polygon search over all positions in ReceiveInfo rather than over map features. Each
        /// entry whose lon and lat lie inside pts_dbx, as judged by PtInPolygon, is appended to
        /// FormFindArea's listView2 with the same columns as findCar. The list is not cleared here;
        /// the 504 branch of PolyToolUsed clears it before calling. A null argument skips the scan
        /// but still retitles the form.
        /// </summary>
        public void Por_FindCar(Points pts_dbx)
        {
            try
            {
                if (pts_dbx != null)
                {
                    foreach (DictionaryEntry entry in publicVar.ReceiveInfo)
                    {
                        // One-millisecond pause per entry, so scan time grows with the table: 500
                        // entries take at least half a second on the calling thread.
                        Thread.Sleep(1);
                        ReceiveMsg msg = (ReceiveMsg) entry.Value;
                        MapXLib.Point point = new MapXLib.Point();
                        // Entries with no message or a null lon are skipped. A lon of three
                        // characters or fewer, such as "0", counts as no fix and is skipped as
                        // well.
                        if ((msg == null) || (msg.lon == null))
                        {
                            continue;
                        }
                        if (msg.lon.Length > 3)
                        {
                            point.Set(double.Parse(msg.lon), double.Parse(msg.lat));
                            if (this.PtInPolygon(point, pts_dbx, pts_dbx.Count))
                            {
                                Console.WriteLine(msg.carcode + "在多边形内");
                                ListViewItem item = new ListViewItem();
                                item.Text = msg.carcode;
                                item.SubItems.Add(msg.xingshi);
                                item.SubItems.Add(msg.groupname);
                                item.SubItems.Add(msg.weizhi);
                                item.SubItems.Add("");
                                item.SubItems.Add(msg.lon);
                                item.SubItems.Add(msg.lat);
                                item.Tag = msg.simm;
                                FormFindArea.getForm().listView2.Items.Add(item);
                            }
                            else
                            {
                                Console.WriteLine(msg.carcode + "不在多边形内");
                            }
                        }
                    }
                }
                // If any entry's coordinates fail to parse, the outer catch ends the whole scan
                // before this title update.
                FormFindArea.getForm().Text = "共查询到 " + FormFindArea.getForm().listView2.Items.Count.ToString() + "条记录";
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Marks the form as loaded for ShowFrom, opens the startup geoset through a new mapEdit,
        /// and then registers the custom tools. A failure while opening the map is swallowed, so
        /// the tools are still registered.
        /// </summary>
        private void map_Load(object sender, EventArgs e)
        {
            try
            {
                isShow = true;
                this.mapedit = new mapEdit(this.mapMain);
                this.mapedit.openMap(publicVar.mapgst, publicVar.mapxhlp);
            }
            catch
            {
            }
            try
            {
                // Registers each custom tool number with its tool type, cursors and caption. Going
                // by the handlers below: 501 measures a polyline, 101 records a route, 701 hands a
                // polyline to FormXlsys, the 1xx area tools save shapes, the 5xx tools search for
                // vehicles, 602 fills frmSeachMap's boxes, the 7xx area tools open FormSys_Area
                // dialogs, and 203 deletes at a point.
                this.mapMain.CreateCustomTool(501, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "测距");
                this.mapMain.CreateCustomTool(501, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "测距");
                this.mapMain.CreateCustomTool(203, 0, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "选区");
                this.mapMain.CreateCustomTool(101, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "线路");
                this.mapMain.CreateCustomTool(701, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "线路");
                this.mapMain.CreateCustomTool(102, 3, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "选区");
                this.mapMain.CreateCustomTool(502, 3, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "选区");
                this.mapMain.CreateCustomTool(602, 3, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "选区");
                this.mapMain.CreateCustomTool(702, 3, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "选区");
                this.mapMain.CreateCustomTool(103, 2, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "画园");
                this.mapMain.CreateCustomTool(503, 0, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "画园");
                this.mapMain.CreateCustomTool(703, 0, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "画园");
                this.mapMain.CreateCustomTool(104, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "多边形");
                this.mapMain.CreateCustomTool(504, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "多边形");
                this.mapMain.CreateCustomTool(704, 4, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, CursorConstants.miCrossCursor, "多边形");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Built-in MapX zoom-in tool with its matching cursor. The zoom-out, pan and arrow buttons
        /// follow the same pattern of setting tool and cursor together.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = ToolConstants.miZoomInTool;
            this.mapMain.MousePointer = CursorConstants.miZoomInCursor;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = ToolConstants.miZoomOutTool;
            this.mapMain.MousePointer = CursorConstants.miZoomOutCursor;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = ToolConstants.miPanTool;
            this.mapMain.MousePointer = CursorConstants.miPanCursor;
        }

        /// <summary>
        /// Switches to custom tool 101, the route polyline handled in PolyToolUsed. The cast is
        /// needed because custom tool numbers are not members of ToolConstants.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = (ToolConstants) 101;
            this.mapMain.MousePointer = CursorConstants.miCrossCursor;
        }

        /// <summary>
        /// Runs for each polyline or polygon event of a custom tool: e.flags marks begin,
        /// in-progress (a vertex added) or end, and e.points holds every vertex so far. The handler
        /// branches on e.toolNum. Inner catches swallow drawing errors, and anything that escapes
        /// them is shown in a message box.
        /// </summary>
        private void mapMain_PolyToolUsed(object sender, CMapXEvents_PolyToolUsedEvent e)
        {
            try
            {
                Points points = (Points) e.points;
                // Coordinates of the newest vertex, found at index Count because Points is
                // 1-based; the begin and end labels are placed there.
                double lastX = points.Item(points.Count).X;
                double lastY = points.Item(points.Count).Y;
                switch (e.toolNum)
                {
                    // Distance measuring. Begin drops a "开始" marker, each new vertex adds its
                    // segment to DisSum and gets a label, and end labels the total at the last
                    // vertex and returns to the pan tool.
                    case 501:
                        try
                        {
                            switch (e.flags)
                            {
                                case (int) PolyToolFlagConstants.miPolyToolBegin:
                                    try
                                    {
                                        new CreatSymbol(this.mapMain, lastX.ToString(), lastY.ToString(), "开始", publicVar.txtcolor, publicVar.pointBmp, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                                    }
                                    catch
                                    {
                                    }
                                    // A new measurement starts from nothing.
                                    this.DisSum = 0.0;
                                    break;

                                case (int) PolyToolFlagConstants.miPolyToolEnd:
                                    try
                                    {
                                        new CreatSymbol(this.mapMain, lastX.ToString(), lastY.ToString(), this.DisSumStr, publicVar.txtcolor, publicVar.pointBmp, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                                    }
                                    catch
                                    {
                                    }
                                    this.mapMain.CurrentTool = ToolConstants.miPanTool;
                                    this.mapMain.MousePointer = CursorConstants.miPanCursor;
                                    break;

                                case (int) PolyToolFlagConstants.miPolyToolInProgress:
                                    // Measures the segment from the previous vertex to the newest
                                    // one, so DisSum becomes the length along the whole path.
                                    this.Dis = this.mapMain.Distance(points.Item(points.Count - 1).X, points.Item(points.Count - 1).Y, points.Item(points.Count).X, points.Item(points.Count).Y);
                                    this.DisSum += this.Dis;
                                    // Dis 0.4321 gives "432.10米 " and Dis 7.5 gives "7.50公里 ". Dis
                                    // 0 falls to the else branch and gives "0.00公里 ". The same
                                    // rule formats DisSum below.
                                    if ((this.Dis < 5.0) && (this.Dis > 0.0))
                                    {
                                        this.DisStr = (this.Dis * 1000.0).ToString("0.00") + "米 ";
                                    }
                                    else
                                    {
                                        this.DisStr = this.Dis.ToString("0.00") + "公里 ";
                                    }
                                    if ((this.DisSum < 5.0) && (this.DisSum > 0.0))
                                    {
                                        this.DisSumStr = (this.DisSum * 1000.0).ToString("0.00") + "米 ";
                                    }
                                    else
                                    {
                                        this.DisSumStr = this.DisSum.ToString("0.00") + "公里 ";
                                    }
                                    try
                                    {
                                        new CreatSymbol(this.mapMain, lastX.ToString(), lastY.ToString(), this.DisStr, publicVar.txtcolor, publicVar.pointBmp, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                                        // Redraws the line through all vertices so far in blue
                                        // after each vertex.
                                        new CreatSymbol(this.mapMain, points, "Blue");
                                    }
                                    catch
                                    {
                                    }
                                    break;
                            }
                        }
                        catch
                        {
                        }
                        break;

                    // Polyline handed to another form. In-progress updates the distances and
                    // redraws the blue line, and end opens FormXlsys with the vertices as a modal
                    // topmost dialog before returning to the pan tool.
                    case 701:
                        try
                        {
                            switch (e.flags)
                            {
                                case (int) PolyToolFlagConstants.miPolyToolBegin:
                                    try
                                    {
                                        new CreatSymbol(this.mapMain, lastX.ToString(), lastY.ToString(), "开始", publicVar.txtcolor, publicVar.pointBmp, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                                    }
                                    catch
                                    {
                                    }
                                    break;

                                case (int) PolyToolFlagConstants.miPolyToolEnd:
                                    try
                                    {
                                        new CreatSymbol(this.mapMain, points, "Blue");
                                    }
                                    catch
                                    {
                                    }
                                    FormXlsys routeForm = new FormXlsys(points);
                                    routeForm.TopMost = true;
                                    // ShowDialog blocks until the dialog closes, so the tool
                                    // switch below happens only after the user is done with it.
                                    routeForm.ShowDialog();
                                    this.mapMain.CurrentTool = ToolConstants.miPanTool;
                                    this.mapMain.MousePointer = CursorConstants.miPanCursor;
                                    break;

                                case (int) PolyToolFlagConstants.miPolyToolInProgress:
                                    this.Dis = this.mapMain.Distance(points.Item(points.Count - 1).X, points.Item(points.Count - 1).Y, points.Item(points.Count).X, points.Item(points.Count).Y);
                                    this.DisSum += this.Dis;
                                    if ((this.Dis < 5.0) && (this.Dis > 0.0))
                                    {
                                        this.DisStr = (this.Dis * 1000.0).ToString("0.00") + "米 ";
                                    }
                                    else
                                    {
                                        this.DisStr = this.Dis.ToString("0.00") + "公里 ";
                                    }
                                    if ((this.DisSum < 5.0) && (this.DisSum > 0.0))
                                    {
                                        this.DisSumStr = (this.DisSum * 1000.0).ToString("0.00") + "米 ";
                                    }
                                    else
                                    {
                                        this.DisSumStr = this.DisSum.ToString("0.00") + "公里 ";
                                    }
                                    try
                                    {
                                        new CreatSymbol(this.mapMain, points, "Blue");
                                    }
                                    catch
                                    {
                                    }
                                    break;
                            }
                        }
                        catch
                        {
                        }
                        break;

                    // Route drawing. Each in-progress event appends the width currently typed into
                    // FormMain's toolStripTextBox1, and end turns the vertices and widths into a
                    // route string for FormAreaSave.
                    case 101:
                        try
                        {
                            switch (e.flags)
                            {
                                case (int) PolyToolFlagConstants.miPolyToolInProgress:
                                    try
                                    {
                                        // "80" appends "80,". A width that fails to parse, or any
                                        // error reading FormMain's box, appends "60," through the
                                        // catch below.
                                        decimal lineWidth = decimal.Parse(FormMain.getForm().toolStripTextBox1.Text);
                                        this.width = this.width + lineWidth.ToString() + ",";
                                    }
                                    catch
                                    {
                                        this.width += "60,";
                                    }
                                    break;

                                case (int) PolyToolFlagConstants.miPolyToolEnd:
                                    // Fewer than two vertices produce no route and leave the
                                    // current tool unchanged.
                                    if (points.Count >= 2)
                                    {
                                        string text = "";
                                        if (this.width.Length > 1)
                                        {
                                            // Drops the trailing comma before splitting, so
                                            // "80,60," becomes "80,60".
                                            this.width = this.width.Substring(0, this.width.Length - 1);
                                        }
                                        string[] widths = this.width.Split(new char[] { ',' });
                                        // Builds one record per vertex as "n,n,Y,X,width", with Y
                                        // before X, joined by "&". Vertices (113.6,34.7) and
                                        // (113.7,34.8) with widths 80 and 60 give
                                        // "1,1,34.7,113.6,80&2,2,34.8,113.7,60". A vertex past the
                                        // end of the width list gets 60 through the catch.
                                        for (int i = 0; i < points.Count; i++)
                                        {
                                            int index = i + 1;
                                            string pointWidth = "";
                                            try
                                            {
                                                pointWidth = widths[i].Trim();
                                            }
                                            catch
                                            {
                                                pointWidth = "60";
                                            }
                                            text = text + index.ToString() + "," + index.ToString() + "," + points.Item(i + 1).Y.ToString() + "," + points.Item(i + 1).X.ToString() + "," + pointWidth + "&";
                                        }
                                        // Removes the final "&".
                                        if (text.Length > 1)
                                        {
                                            text = text.Substring(0, text.Length - 1);
                                        }
                                        FormAreaSave save = new FormAreaSave(text, "线路");
                                        save.ShowDialog();
                                        this.mapMain.CurrentTool = ToolConstants.miPanTool;
                                        this.mapMain.MousePointer = CursorConstants.miPanCursor;
                                    }
                                    break;

                                // The begin event (any flag other than in-progress or end) zeroes
                                // the distance accumulators and starts a new width list.
                                default:
                                    this.Dis = 0.0;
                                    this.DisSum = 0.0;
                                    this.width = "";
                                    break;
                            }
                            // Runs after every flag of tool 101, including end, so the blue route
                            // line stays on the map after the route is saved.
                            new CreatSymbol(this.mapMain, points, "Blue");
                        }
                        catch
                        {
                        }
                        break;

                    // Polygon tools act only on the end event with more than two vertices. 504
                    // searches for vehicles inside, 104 saves the area and 704 opens
                    // FormSys_Area3, and all three redraw the shape in red.
                    case 104:
                    case 504:
                    case 704:
                        try
                        {
                            if ((e.flags == (int) PolyToolFlagConstants.miPolyToolEnd) && (points.Count > 2))
                            {
                                string text = "";
                                if (e.toolNum == 504)
                                {
                                    // The list is cleared before Por_FindCar because that method
                                    // only appends. The search runs before the closing vertex is
                                    // added below, which PtInPolygon does not need because it
                                    // wraps its index.
                                    FormFindArea.getForm().Show();
                                    FormFindArea.getForm().TopLevel = true;
                                    FormFindArea.getForm().listView2.Items.Clear();
                                    this.pts_dbx = points;
                                    this.Por_FindCar(points);
                                    this.mapMain.CurrentTool = ToolConstants.miPanTool;
                                    this.mapMain.MousePointer = CursorConstants.miPanCursor;
                                }
                                // The area text is the flat vertex list with Y before X. The
                                // triangle (113.6,34.7),(113.7,34.8),(113.8,34.7) gives
                                // "34.7,113.6,34.8,113.7,34.7,113.8" once the trailing comma is
                                // cut.
                                for (int i = 0; i < points.Count; i++)
                                {
                                    text = text + points.Item(i + 1).Y.ToString() + "," + points.Item(i + 1).X.ToString() + ",";
                                }
                                // Appends a copy of the first vertex so the drawn outline is
                                // closed. The text is already built, so it does not repeat the
                                // first point.
                                points.AddXY(points.Item(1).X, points.Item(1).Y, points.Count + 1);
                                if (text.Length > 1)
                                {
                                    text = text.Substring(0, text.Length - 1);
                                }
                                // Removes the previous "区域" shape so only the newest area is
                                // shown, then draws this one in red.
                                new ClearSymbol(this.mapMain, "区域", true);
                                new CreatSymbol(this.mapMain, points, "red", 255);
                                if (e.toolNum == 104)
                                {
                                    FormAreaSave save = new FormAreaSave(text, "多边形区域");
                                    save.ShowDialog();
                                    this.mapMain.CurrentTool = ToolConstants.miPanTool;
                                    this.mapMain.MousePointer = CursorConstants.miPanCursor;
                                }
                                if (e.toolNum == 704)
                                {
                                    try
                                    {
                                        // FormSys_Area3 receives the closed vertex list, including
                                        // the repeated first point.
                                        FormSys_Area3 areaForm = new FormSys_Area3(points);
                                        areaForm.ShowDialog();
                                    }
                                    catch
                                    {
                                    }
                                    this.mapMain.CurrentTool = ToolConstants.miPanTool;
                                    this.mapMain.MousePointer = CursorConstants.miPanCursor;
                                }
                            }
                        }
                        catch
                        {
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Delegates full-screen to FormMain.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            FormMain.getForm().FullForm();
        }

        /// <summary>
        /// Lets the user pick a .gst geoset and loads it into this map. The path is recorded in
        /// publicVar.mapgst and the ini file, the same file is loaded into mapjk's control, and
        /// initMap then makes sure that control has "templayer". An empty FileName after the dialog
        /// means nothing was chosen, and nothing happens.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "*.gst|*.gst";
                dialog.FileName = "";
                dialog.Multiselect = false;
                dialog.ShowDialog(this);
                if (dialog.FileName != "")
                {
                    this.mapedit.openMap(dialog.FileName, publicVar.mapxhlp);
                    publicVar.mapgst = dialog.FileName;
                    this.ini.WriteInivalue("默认加载地图", "Geoset", dialog.FileName);
                    try
                    {
                        if (publicVar.mapxhlp)
                        {
                            // The native call from mapxhlp.dll runs only when publicVar.mapxhlp is
                            // set. Each later step has its own try, so a failure on mapjk's map
                            // does not undo the load already done here.
                            MapxInit(dialog.FileName, dialog.FileName, 1);
                        }
                        mapjk.getFrom().mapMain.Geoset = dialog.FileName;
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception.Message);
                    }
                    try
                    {
                        this.initMap(mapjk.getFrom().mapMain);
                    }
                    catch (Exception exception2)
                    {
                        Console.WriteLine(exception2.Message);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does two jobs on mouse-down: records the centre for the circle tools, then shows a
        /// tooltip describing what lies under the cursor.
        /// </summary>
        private void mapMain_MouseDownEvent(object sender, CMapXEvents_MouseDownEvent e)
        {
            try
            {
                double mapX = 0.0;
                double mapY = 0.0;
                // Converts the click from screen to map coordinates. Direction 1 means screen to
                // map here; CreatMapbmp uses 0 for the reverse.
                this.mapMain.ConvertCoord(ref e.x, ref e.y, ref mapX, ref mapY, 1);
                // Button 1 is the left button. The centre is stored only when none is pending, so
                // the first press holds until mouse-up consumes it.
                if (e.button == 1)
                {
                    switch ((int) this.mapMain.CurrentTool)
                    {
                        case 103:
                        case 503:
                        case 703:
                            try
                            {
                                MapXLib.Point start = new MapXLib.Point();
                                start.Set(mapX, mapY);
                                if (this.oldpt == null)
                                {
                                    this.oldpt = start;
                                }
                            }
                            catch (Exception exception)
                            {
                                Console.WriteLine(exception.Message);
                            }
                            break;
                    }
                }
                MapXLib.Point point = new MapXLib.Point();
                point.Set(mapX, mapY);
                // Area name for the clicked point, looked up through FormPosition; it forms the
                // tooltip for hits outside layer 1.
                string areaName = FormPosition.getForm().getAreaName(mapX.ToString(), mapY.ToString());
                // Layers are probed from index 1 upward. A hit on layer 1 is treated as a vehicle:
                // its message is shown, its name is copied into FormPosition's search box, and the
                // method returns. Road-like names show the area plus the name and return. Any
                // other hit shows only the area name and the loop continues, so a later layer may
                // replace that tooltip.
                for (int i = 1; i <= this.mapMain.Layers.Count; i++)
                {
                    Console.WriteLine(this.mapMain.Layers.Item(i).Name);
                    try
                    {
                        Features found = this.mapMain.Layers.Item(i).SearchAtPoint(point);
                        if (found.Count > 0)
                        {
                            Feature feature = found.Item(1);
                            if (feature.Name.Length > 1)
                            {
                                // Keeps the part before the first "[", so "ABC123[x]" becomes
                                // "ABC123", the same stripping the locate methods apply before
                                // their ReceiveInfo lookups.
                                string name = feature.Name.Split(new char[] { '[' })[0];
                                if (i == 1)
                                {
                                    string carMsg = FormPosition.getForm().retuanCarmsg(name);
                                    // Shows the tooltip at the click position for 3000 ms.
                                    this.toolTip1.Show(carMsg, this, (int) e.x, (int) e.y, 3000);
                                    try
                                    {
                                        FormPosition.getForm().toolstripFindcar.Text = name;
                                    }
                                    catch
                                    {
                                    }
                                    return;
                                }
                                // Names ending in "路", "线" or "街", or starting with "G" or "S",
                                // get the feature name after the area name.
                                if (feature.Name.EndsWith("路") || feature.Name.EndsWith("线") || feature.Name.EndsWith("街") || feature.Name.StartsWith("G") || feature.Name.StartsWith("S"))
                                {
                                    this.toolTip1.Show(areaName + "  " + name, this, (int) e.x, (int) e.y, 3000);
                                    return;
                                }
                                this.toolTip1.Show(areaName, this, (int) e.x, (int) e.y, 3000);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message);
            }
        }

        /// <summary>
        /// Finishes the circle tools. The radius is the distance from the mouse-down centre to the
        /// release point, the old "区域" shape is replaced by the new circle, and the tool number
        /// decides what happens next.
        /// </summary>
        private void mapMain_MouseUpEvent(object sender, CMapXEvents_MouseUpEvent e)
        {
            try
            {
                double mapX = 0.0;
                double mapY = 0.0;
                this.mapMain.ConvertCoord(ref e.x, ref e.y, ref mapX, ref mapY, 1);
                MapXLib.Point end = new MapXLib.Point();
                if (e.button == 1)
                {
                    switch ((int) this.mapMain.CurrentTool)
                    {
                        case 103:
                        case 503:
                        case 703:
                            try
                            {
                                end.Set(mapX, mapY);
                                if (this.oldpt == null)
                                {
                                    // A release with no recorded centre, such as one from a press
                                    // that began outside the map, does nothing.
                                    return;
                                }
                                // Switches the map unit to kilometres before Distance, so radius
                                // is in kilometres.
                                this.mapMain.MapUnit = MapUnitConstants.miUnitKilometer;
                                double radius = this.mapMain.Distance(this.oldpt.X, this.oldpt.Y, end.X, end.Y);
                                // A click without dragging gives radius 0, so the centre is
                                // dropped and nothing is drawn.
                                if (radius <= 0.0)
                                {
                                    this.oldpt = null;
                                }
                                else
                                {
                                    new ClearSymbol(this.mapMain, "区域", true);
                                    new CreatSymbol(this.mapMain, this.oldpt, radius, "区域");
                                    if ((int) this.mapMain.CurrentTool == 503)
                                    {
                                        // Tool 503 searches the circle for vehicles with this
                                        // radius, which findCar reads in publicVar.fUnit.
                                        this.findCar(this.oldpt.X.ToString(), this.oldpt.Y.ToString(), radius);
                                    }
                                    else if ((int) this.mapMain.CurrentTool == 103)
                                    {
                                        // Tool 103 saves the circle as "Y,X,radius" in metres:
                                        // centre (113.65,34.76) with radius 1.2345 km gives
                                        // "34.76,113.65,1234.50".
                                        radius *= 1000.0;
                                        Console.WriteLine("米" + radius.ToString("#0.00") + "    ddd " + radius.ToString("#000"));
                                        string text = this.oldpt.Y.ToString() + "," + this.oldpt.X.ToString() + "," + radius.ToString("#0.00");
                                        FormAreaSave save = new FormAreaSave(text, "圆形区域");
                                        save.ShowDialog();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Tool 703 passes X, Y and the radius in kilometres
                                            // with two decimals to FormSys_Area1, shown topmost
                                            // and modal.
                                            FormSys_Area1 areaForm = new FormSys_Area1(this.oldpt.X.ToString(), this.oldpt.Y.ToString(), radius.ToString("#0.00"));
                                            areaForm.TopMost = true;
                                            areaForm.ShowDialog();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // Clears the centre so the next mouse-down starts a new
                                    // circle.
                                    this.oldpt = null;
                                }
                            }
                            catch (Exception exception)
                            {
                                Console.WriteLine(exception.Message);
                            }
                            break;
                    }
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message);
            }
        }

        /// <summary>
        /// Circle search that fills frmSeachMap instead of FormFindArea. It may redraw a "所选区域"
        /// circle named after frmSeachMap's BAID text, zooms to width n around the centre, searches
        /// "templayer" within n, and lists rows with lat before lon. An empty result brings up a
        /// message box instead of the count caption.
        /// </summary>
        public void findCar_old(string Lon, string Lat, double n)
        {
            try
            {
                double lon = double.Parse(Lon);
                double lat = double.Parse(Lat);
                MapXLib.Point center = new MapXLib.Point();
                center.Set(lon, lat);
                ClearSymbol symbol = new ClearSymbol(this.mapMain, "所选区域" + frmSeachMap.getForm().BAID.Text, true);
                // The circle, with radius taken from txtDis, is drawn only when ClearSymbol
                // reports MoveFeature1 as true.
                if (symbol.MoveFeature1)
                {
                    new CreatSymbol(this.mapMain, center, double.Parse(frmSeachMap.getForm().txtDis.Text), "所选区域" + frmSeachMap.getForm().BAID.Text);
                }
                this.mapMain.ZoomTo(n, lon, lat);
                this.mapMain.CenterX = lon;
                this.mapMain.CenterY = lat;
                Layer layer = this.mapMain.Layers.Item("templayer");
                Features found = layer.SearchWithinDistance(center, n, publicVar.fUnit, 0);
                if (found != null)
                {
                    frmSeachMap.getForm().listView2.Items.Clear();
                    for (int i = 1; i <= found.Count; i++)
                    {
                        string name = found.Item(i).Name;
                        // Same filter as findCar, except that the "所选" prefix matches the circle
                        // drawn above.
                        if (name.StartsWith("BZ:") || name.StartsWith("JZ:") || name.StartsWith("所选") || name.StartsWith("  ."))
                        {
                            continue;
                        }
                        try
                        {
                            ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[name];
                            if (msg != null)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = name;
                                item.Tag = msg.simm;
                                item.SubItems.Add(msg.xingshi);
                                item.SubItems.Add(msg.groupname);
                                item.SubItems.Add(msg.weizhi);
                                item.SubItems.Add("");
                                item.SubItems.Add(msg.lat);
                                item.SubItems.Add(msg.lon);
                                frmSeachMap.getForm().listView2.Items.Add(item);
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (frmSeachMap.getForm().listView2.Items.Count < 1)
                    {
                        MessageBox.Show("本次搜索未能查到区域内车辆！");
                    }
                    else
                    {
                        frmSeachMap.getForm().groupBox3.Text = "共查询到 " + frmSeachMap.getForm().listView2.Items.Count.ToString() + "条记录";
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Flips the shared publicVar.mapmove flag.
        /// </summary>
        private void toolStripButton8_Click_1(object sender, EventArgs e)
        {
            publicVar.mapmove = !publicVar.mapmove;
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = ToolConstants.miArrowTool;
            this.mapMain.MousePointer = CursorConstants.miArrowCursor;
        }

        private void mapMain_MouseMoveEvent(object sender, CMapXEvents_MouseMoveEvent e)
        {
            try
            {
                MapXLib.Point point = new MapXLib.Point();
                double mapX = 0.0;
                double mapY = 0.0;
                this.mapMain.ConvertCoord(ref e.x, ref e.y, ref mapX, ref mapY, 1);
                point.Set(mapX, mapY);
            }
            catch
            {
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            this.mapRefresh(this.mapMain);
        }

        /// <summary>
        /// Deletes each feature in "templayer", walking the collection fetched before the loop.
        /// </summary>
        private void 清除车辆坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Features features = this.mapMain.Layers.Item("templayer").AllFeatures();
                for (int i = 1; i <= features.Count; i++)
                {
                    this.mapMain.Layers.Item("templayer").DeleteFeature(features.Item(i));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tool 203 deletes the feature at the clicked point; mapMain_ToolUsed carries this out.
        /// </summary>
        private void 清除地图坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = (ToolConstants) 203;
            this.mapMain.MousePointer = CursorConstants.miCrossCursor;
        }

        private void mapMain_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            // Opens FormSendSms modally, owned by this form.
            FormSendSms sms = new FormSendSms();
            sms.ShowDialog(this);
        }

        /// <summary>
        /// Fills the centre-city combo from the layer named by publicVar.mdqj: each feature's name
        /// and centre go into dt, and the name goes into the combo. An empty layer name returns at
        /// once. A missing layer or any other error stops the fill wherever it got to.
        /// </summary>
        private void setCenter()
        {
            if (publicVar.mdqj.ToString().Equals(""))
            {
                return;
            }
            try
            {
                Layer layer = this.mapMain.Layers.Item(publicVar.mdqj);
                Features features = layer.AllFeatures();
                dt.Rows.Clear();
                // dt is replaced by a fresh table from publicVar.mySql.CreatDT. Rows are written
                // by position, so that table needs at least three columns in name, X, Y order.
                dt = publicVar.mySql.CreatDT();
                for (int i = 1; i <= features.Count; i++)
                {
                    DataRow row = dt.NewRow();
                    string name = features.Item(i).Name.ToString();
                    string centerX = features.Item(i).CenterX.ToString();
                    string centerY = features.Item(i).CenterY.ToString();
                    row[0] = name;
                    row[1] = centerX;
                    row[2] = centerY;
                    dt.Rows.Add(row);
                    this.toolStripComboBox1.Items.Add(name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the first row whose name equals the combo text, centres there at zoom 70, and
        /// stores the centre in the ini file.
        /// </summary>
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][0].ToString().Equals(this.toolStripComboBox1.Text))
                    {
                        this.mapMain.CenterX = double.Parse(dt.Rows[i][1].ToString());
                        this.mapMain.CenterY = double.Parse(dt.Rows[i][2].ToString());
                        this.mapMain.ZoomTo(70.0, this.mapMain.CenterX, this.mapMain.CenterY);
                        this.ini.WriteInivalue("默认加载地图", "CityX", this.mapMain.CenterX.ToString());
                        this.ini.WriteInivalue("默认加载地图", "CityY", this.mapMain.CenterY.ToString());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the given control back to the arrow tool and resets publicVar.addAction to the
        /// default command.
        /// </summary>
        public void mapArrow(AxMap map)
        {
            map.CurrentTool = ToolConstants.miArrowTool;
            map.MousePointer = CursorConstants.miArrowCursor;
            publicVar.addAction = publicVar.ActionCommand.defaultCommand;
        }

        /// <summary>
        /// Makes sure layer 1 of the given control is "templayer", creating it at position 1 when
        /// the map has no layers or a different first layer. The new layer becomes the animation
        /// layer, with auto-labels that may duplicate and overlap. Errors are appended to "map.txt"
        /// through publicVar.ini.
        /// </summary>
        public void initMap(AxMap map)
        {
            try
            {
                if ((map.Layers.Count == 0) || !map.Layers.Item(1).Name.Equals("templayer"))
                {
                    map.Layers.CreateLayer("templayer", null, 1, 32, map.NumericCoordSys);
                    map.Layers.AnimationLayer = map.Layers.Item(1);
                    map.Layers.Item(1).AutoLabel = true;
                    map.Layers.Item(1).LabelProperties.Duplicate = true;
                    map.Layers.Item(1).LabelProperties.Overlap = true;
                }
            }
            catch (Exception exception)
            {
                publicVar.ini.inFile("map.txt", "创建新图层 " + exception.Message);
            }
        }

        /// <summary>
        /// Select tool with an empty selection, and addAction set to lookInfomation;
        /// tsbSelect_Click later resets addAction to the default command.
        /// </summary>
        private void tsbSymbolInfo_Click(object sender, EventArgs e)
        {
            this.mapSelect(this.mapMain);
            publicVar.addAction = publicVar.ActionCommand.lookInfomation;
        }

        private void mapSelect(AxMap map)
        {
            map.CurrentTool = ToolConstants.miSelectTool;
            map.MousePointer = CursorConstants.miArrowCursor;
            this.ClearMapSelection(map);
        }

        /// <summary>
        /// Opens MapX's layer control dialog; Missing.Value leaves both optional COM arguments
        /// unset.
        /// </summary>
        private void tsbLayers_Click(object sender, EventArgs e)
        {
            this.mapMain.Layers.LayersDlg(Missing.Value, Missing.Value);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            this.mapSelect(this.mapMain);
            publicVar.addAction = publicVar.ActionCommand.defaultCommand;
        }

        private void tsbHome_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.ZoomTo(this.MapZoom, this.CenterX, this.CenterY);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the selection on all layers before repainting.
        /// </summary>
        private void mapRefresh(AxMap map)
        {
            this.ClearMapSelection(map);
            map.Refresh();
        }

        /// <summary>
        /// Layer indices are 1-based, so the loop covers 1 to Count.
        /// </summary>
        private void ClearMapSelection(AxMap map)
        {
            for (int i = 1; i <= map.Layers.Count; i++)
            {
                map.Layers.Item(i).Selection.ClearSelection();
            }
        }

        /// <summary>
        /// Moves the view by raising CenterY, with a step that shrinks as the zoom narrows. Above
        /// publicVar.maxZoom the step is 0.5, above 1000 up to maxZoom it is 0.1, from 300 to 1000
        /// it is 0.01, and below 300 it is 0.001. At zoom 650, one click adds 0.01. button2,
        /// button3 and button4 step the other directions in the same bands.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.mapMain.Zoom > publicVar.maxZoom)
                {
                    this.mapMain.CenterY += 0.5;
                }
                else if ((this.mapMain.Zoom > 1000.0) && (this.mapMain.Zoom <= publicVar.maxZoom))
                {
                    this.mapMain.CenterY += 0.1;
                }
                else if ((this.mapMain.Zoom <= 1000.0) && (this.mapMain.Zoom >= 300.0))
                {
                    this.mapMain.CenterY += 0.01;
                }
                else if (this.mapMain.Zoom < 300.0)
                {
                    this.mapMain.CenterY += 0.001;
                }
            }
            catch
            {
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Leftward step; in this handler the upper band starts above 4000.
                if (this.mapMain.Zoom > 4000.0)
                {
                    this.mapMain.CenterX -= 0.5;
                }
                else if ((this.mapMain.Zoom > 1000.0) && (this.mapMain.Zoom <= 4000.0))
                {
                    this.mapMain.CenterX -= 0.1;
                }
                else if ((this.mapMain.Zoom <= 1000.0) && (this.mapMain.Zoom >= 300.0))
                {
                    this.mapMain.CenterX -= 0.01;
                }
                else if (this.mapMain.Zoom < 300.0)
                {
                    this.mapMain.CenterX -= 0.001;
                }
            }
            catch
            {
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mapMain.Zoom > publicVar.maxZoom)
                {
                    this.mapMain.CenterX += 0.5;
                }
                else if ((this.mapMain.Zoom > 1000.0) && (this.mapMain.Zoom <= publicVar.maxZoom))
                {
                    this.mapMain.CenterX += 0.1;
                }
                else if ((this.mapMain.Zoom <= 1000.0) && (this.mapMain.Zoom >= 300.0))
                {
                    this.mapMain.CenterX += 0.01;
                }
                else if (this.mapMain.Zoom < 300.0)
                {
                    this.mapMain.CenterX += 0.001;
                }
            }
            catch
            {
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mapMain.Zoom > publicVar.maxZoom)
                {
                    this.mapMain.CenterY -= 0.5;
                }
                else if ((this.mapMain.Zoom > 1000.0) && (this.mapMain.Zoom <= publicVar.maxZoom))
                {
                    this.mapMain.CenterY -= 0.1;
                }
                else if ((this.mapMain.Zoom <= 1000.0) && (this.mapMain.Zoom >= 300.0))
                {
                    this.mapMain.CenterY -= 0.01;
                }
                else if (this.mapMain.Zoom < 300.0)
                {
                    this.mapMain.CenterY -= 0.001;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps the slider one notch up, capped at 20. A value above 19 is first set to 19, so 20
        /// becomes 19 and then 20 again.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (this.macTrackBar1.Value > 19)
            {
                this.macTrackBar1.Value = 19;
            }
            this.macTrackBar1.Value++;
        }

        /// <summary>
        /// Steps the slider one notch down, floored at 1. A value below 2 is first set to 2, so 1
        /// becomes 2 and then 1 again.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (this.macTrackBar1.Value < 2)
            {
                this.macTrackBar1.Value = 2;
            }
            this.macTrackBar1.Value--;
        }

        private void mapMain_MouseWheelEvent(object sender, CMapXEvents_MouseWheelEvent e)
        {
        }

        /// <summary>
        /// Maps the slider's 1–20 range onto a zoom width. 1 is publicVar.maxZoom, 2 to 11 divide
        /// it by growing factors, and 12 to 20 use fixed widths from 9 down to 1. With maxZoom
        /// 6400, value 3 gives 800 and value 9 gives about 18.29. The start value of 5000 remains
        /// only if no case matches.
        /// </summary>
        private void macTrackBar1_ValueChanged(object sender, decimal value)
        {
            double zoom = 5000.0;
            switch (this.macTrackBar1.Value)
            {
                case 1:
                    zoom = publicVar.maxZoom;
                    break;
                case 2:
                    zoom = publicVar.maxZoom / 2.0;
                    break;
                case 3:
                    zoom = publicVar.maxZoom / 8.0;
                    break;
                case 4:
                    zoom = publicVar.maxZoom / 16.0;
                    break;
                case 5:
                    zoom = publicVar.maxZoom / 32.0;
                    break;
                case 6:
                    zoom = publicVar.maxZoom / 64.0;
                    break;
                case 7:
                    zoom = publicVar.maxZoom / 128.0;
                    break;
                case 8:
                    zoom = publicVar.maxZoom / 256.0;
                    break;
                case 9:
                    zoom = publicVar.maxZoom / 350.0;
                    break;
                case 10:
                    zoom = publicVar.maxZoom / 512.0;
                    break;
                case 11:
                    zoom = publicVar.maxZoom / 600.0;
                    break;
                case 12:
                    zoom = 9.0;
                    break;
                case 13:
                    zoom = 8.0;
                    break;
                case 14:
                    zoom = 6.0;
                    break;
                case 15:
                    zoom = 4.0;
                    break;
                case 16:
                    zoom = 3.0;
                    break;
                case 17:
                    zoom = 2.0;
                    break;
                case 18:
                    zoom = 1.5;
                    break;
                case 19:
                    zoom = 1.2;
                    break;
                case 20:
                    zoom = 1.0;
                    break;
            }
            // A zero xx means no stored centre yet, so the current centre is captured. Later
            // slider moves zoom around that stored point rather than the current view, until
            // CreatMapbmp stores a newer one.
            if (this.xx == 0.0)
            {
                this.xx = this.mapMain.CenterX;
                this.yy = this.mapMain.CenterY;
            }
            // Sets the centre again after ZoomTo to pin the view to xx, yy.
            this.mapMain.ZoomTo(zoom, this.xx, this.yy);
            this.mapMain.CenterX = this.xx;
            this.mapMain.CenterY = this.yy;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = ToolConstants.miPanTool;
            this.mapMain.MousePointer = CursorConstants.miPanCursor;
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
        }

        /// <summary>
        /// Handles custom tools that finish in a single drag or click: the rectangle tools 102,
        /// 502, 602 and 702, and the delete tool 203. e.x1 to e.y2 are used directly as map
        /// coordinates.
        /// </summary>
        private void mapMain_ToolUsed(object sender, CMapXEvents_ToolUsedEvent e)
        {
            try
            {
                Console.WriteLine(e.toolNum.ToString());
                switch (e.toolNum)
                {
                    case 102:
                    case 502:
                    case 602:
                    case 702:
                        try
                        {
                            Points points = new Points();
                            double minX = 0.0;
                            double maxY = 0.0;
                            double maxX = 0.0;
                            double minY = 0.0;
                            // Sorts the drag corners so each min is below its max whatever the
                            // drag direction. A drag from (113.8,34.6) to (113.6,34.8) yields minX
                            // 113.6, maxX 113.8, minY 34.6 and maxY 34.8.
                            if (e.x1 < e.x2)
                            {
                                minX = e.x1;
                                maxX = e.x2;
                            }
                            else
                            {
                                minX = e.x2;
                                maxX = e.x1;
                            }
                            if (e.y1 < e.y2)
                            {
                                maxY = e.y2;
                                minY = e.y1;
                            }
                            else
                            {
                                maxY = e.y1;
                                minY = e.y2;
                            }
                            // Adds five points with (minX, maxY) at both ends, so the outline
                            // drawn below is closed.
                            points.AddXY(minX, maxY, 1);
                            points.AddXY(maxX, maxY, 1);
                            points.AddXY(maxX, minY, 1);
                            points.AddXY(minX, minY, 1);
                            points.AddXY(minX, maxY, 1);
                            new ClearSymbol(this.mapMain, "区域", true);
                            new CreatSymbol(this.mapMain, points, "red", "区域");
                            if (e.toolNum == 102)
                            {
                                // The saved rectangle text is "maxY,minX,minY,maxX", e.g.
                                // "34.8,113.6,34.6,113.8".
                                string text = maxY.ToString() + "," + minX.ToString() + "," + minY.ToString() + "," + maxX.ToString();
                                FormAreaSave save = new FormAreaSave(text, "矩形区域");
                                save.ShowDialog();
                            }
                            else if (e.toolNum == 602)
                            {
                                try
                                {
                                    // Tool 602 hands the corners to frmSeachMap's text boxes, with
                                    // Y1 getting maxY and Y2 getting minY, and enables its
                                    // button8.
                                    frmSeachMap.getForm().textBoxX1.Text = minX.ToString();
                                    frmSeachMap.getForm().textBoxX2.Text = maxX.ToString();
                                    frmSeachMap.getForm().textBoxY1.Text = maxY.ToString();
                                    frmSeachMap.getForm().textBoxY2.Text = minY.ToString();
                                    frmSeachMap.getForm().button8.Enabled = true;
                                }
                                catch (Exception exception)
                                {
                                    Console.WriteLine("MapMain_ToolUsed：" + exception.Message + exception.TargetSite.ToString());
                                }
                            }
                            else if (e.toolNum == 702)
                            {
                                try
                                {
                                    FormSys_Area2 areaForm = new FormSys_Area2(minX, maxY, maxX, minY);
                                    areaForm.TopMost = true;
                                    areaForm.ShowDialog();
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // The remaining tool, 502, searches the rectangle through the
                                // shared instance's findCarRectangle.
                                MapXLib.Rectangle rect = new MapXLib.Rectangle();
                                rect.Set(minX, maxY, maxX, minY);
                                map form = getFrom();
                                form.findCarRectangle(rect);
                            }
                            // Each rectangle tool returns to the arrow tool afterwards.
                            this.mapMain.CurrentTool = ToolConstants.miArrowTool;
                            this.mapMain.MousePointer = CursorConstants.miArrowCursor;
                        }
                        catch
                        {
                        }
                        break;

                    // Deletes the first feature found at the clicked point on layer 1.
                    case 203:
                        try
                        {
                            MapXLib.Point point = new MapXLib.Point();
                            Feature feature = new Feature();
                            point.Set(e.x1, e.y1);
                            Features found = this.mapMain.Layers.Item(1).SearchAtPoint(point);
                            if (found.Count > 0)
                            {
                                feature = found.Item(1);
                            }
                            this.mapMain.Layers.Item(1).DeleteFeature(feature);
                        }
                        catch
                        {
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            // Opens a new FormPosition on each click, separate from the one FormPosition.getForm
            // returns.
            FormPosition position = new FormPosition();
            position.Show();
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips the button's checked state.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            this.toolStripButton14.Checked = !this.toolStripButton14.Checked;
        }

        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Locates one vehicle. It strips any "[...]" suffix from the code and finds its message.
        /// When FormMain's webBrowser1 is visible it draws there; otherwise it moves or creates the
        /// MapX symbol, centres on it, stores the position for the slider and shows its details as
        /// a tooltip. A missing code or an unusable position gives a message box, and any found
        /// code also switches FormMain to tab 0.
        /// </summary>
        public void CreatMapbmp(string carcode)
        {
            try
            {
                carcode = carcode.Split(new char[] { '[' })[0].Trim();
                ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[carcode];
                if (msg == null)
                {
                    MessageBox.Show("本次操作没有查找到符合的车辆！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The position counts as usable when lat is present and lon parses above 0. A
                    // lon that fails to parse ends in the silent outer catch.
                    if ((msg.lat != null) && (double.Parse(msg.lon) > 0.0))
                    {
                        if (FormMain.getForm().webBrowser1.Visible)
                        {
                            try
                            {
                                FormMain.getForm().CreateInfoGMap_YD(msg.lat, msg.lon, msg.showcarcode, "velleria" + new SymbleName().GetSymbleNamegif(msg.fangxing), msg.speed, msg.state, msg.updatetime, msg.fangxing + "   ,位置：" + msg.weizhi, "1");
                            }
                            catch (Exception exception)
                            {
                                Console.WriteLine("线程里面调用webbrowser" + exception.Message);
                            }
                        }
                        else
                        {
                            // The symbol file is the state bitmap from getCarBmb_double plus a
                            // direction-specific name from SymbleName.
                            string path = this.getCarBmb_double(msg) + new SymbleName().GetSymbleName(msg.fangxing);
                            // ClearSymbol tries to move an existing feature named showcarcode to
                            // the new point. When MoveFeature1 is false, nothing was moved, so a
                            // new symbol is created.
                            ClearSymbol symbol = new ClearSymbol(getFrom().mapMain, msg.showcarcode, double.Parse(msg.lon), double.Parse(msg.lat), path, true);
                            if (!symbol.MoveFeature1)
                            {
                                CreatSymbol symbol2 = new CreatSymbol(getFrom().mapMain, msg.lon, msg.lat, msg.showcarcode, publicVar.txtcolor, path, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                            }
                            getFrom().mapMain.CenterX = double.Parse(msg.lon);
                            getFrom().mapMain.CenterY = double.Parse(msg.lat);
                            this.xx = double.Parse(msg.lon);
                            this.yy = double.Parse(msg.lat);
                            try
                            {
                                string str3 = FormPosition.getForm().retuanCarmsg(carcode);
                                double x = double.Parse(msg.lon);
                                double y = double.Parse(msg.lat);
                                float pc = 0f;
                                float py = 0f;
                                // Converts the map position back to screen pixels with direction
                                // 0, so the tooltip appears over the symbol.
                                this.mapMain.ConvertCoord(ref pc, ref py, ref x, ref y, 0);
                                // The last argument of ToolTip.Show is the display time in
                                // milliseconds.
                                this.toolTip1.Show(str3, this, (int) pc, (int) py, 0x17a0);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("本次操作失败， " + carcode + " 无信号或信号弱,暂时无法定位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    try
                    {
                        FormMain.getForm().tabControl1.SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as CreatMapbmp, but without the tooltip and without storing xx and yy. The
        /// MapX symbol is named with the stripped carcode rather than showcarcode, the web map gets
        /// carcode and plain fangxing, and a fix requires lat above 0.
        /// </summary>
        public void CreatMapbmpNoPanel(string carcode)
        {
            try
            {
                carcode = carcode.Split(new char[] { '[' })[0].Trim();
                ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[carcode];
                if (msg == null)
                {
                    MessageBox.Show("本次操作没有查找到符合的车辆！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if ((msg.lat != null) && (double.Parse(msg.lat) > 0.0))
                    {
                        if (FormMain.getForm().webBrowser1.Visible)
                        {
                            try
                            {
                                FormMain.getForm().CreateInfoGMap_YD(msg.lat, msg.lon, msg.carcode, "velleria" + new SymbleName().GetSymbleNamegif(msg.fangxing), msg.speed, msg.state, msg.updatetime, msg.fangxing, "1");
                            }
                            catch (Exception exception)
                            {
                                Console.WriteLine("线程里面调用webbrowser" + exception.Message);
                            }
                        }
                        else
                        {
                            string path = this.getCarBmb_double(msg) + new SymbleName().GetSymbleName(msg.fangxing);
                            ClearSymbol symbol = new ClearSymbol(getFrom().mapMain, carcode, double.Parse(msg.lon), double.Parse(msg.lat), path, true);
                            if (!symbol.MoveFeature1)
                            {
                                CreatSymbol symbol2 = new CreatSymbol(getFrom().mapMain, msg.lon, msg.lat, carcode, publicVar.txtcolor, path, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                            }
                            getFrom().mapMain.CenterX = double.Parse(msg.lon);
                            getFrom().mapMain.CenterY = double.Parse(msg.lat);
                        }
                    }
                    else
                    {
                        MessageBox.Show("本次操作失败， " + carcode + " 无信号或信号弱,暂时无法定位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    try
                    {
                        FormMain.getForm().tabControl1.SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws an alarm symbol at the supplied coordinates without consulting ReceiveInfo: the
        /// alarm bitmap plus a direction name, moved if a feature named carcode exists and created
        /// otherwise. It then centres there and shows FormPosition's alarm text for 3000 ms.
        /// </summary>
        public void CreatAlarmBmp(string carcode, string lon, string lat, string fangxiang)
        {
            try
            {
                SymbleName name = new SymbleName();
                string s = name.GetSymbleName(fangxiang);
                string symbolPath = publicVar.caralarmbmp + s;
                ClearSymbol symbol = new ClearSymbol(getFrom().mapMain, carcode, double.Parse(lon), double.Parse(lat), symbolPath, true);
                if (!symbol.MoveFeature1)
                {
                    CreatSymbol symbol2 = new CreatSymbol(getFrom().mapMain, lon, lat, carcode, publicVar.txtcolor, symbolPath, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                }
                getFrom().mapMain.CenterX = double.Parse(lon);
                getFrom().mapMain.CenterY = double.Parse(lat);
                try
                {
                    string str3 = FormPosition.getForm().retuanAlarm_Carmsg(carcode);
                    double num = double.Parse(lon);
                    double num2 = double.Parse(lat);
                    float pc = 0f;
                    float py = 0f;
                    getFrom().mapMain.ConvertCoord(ref pc, ref py, ref num, ref num2, 0);
                    getFrom().toolTip1.Show(str3, this, (int) pc, (int) py, 3000);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks the base symbol bitmap. It returns the alarm bitmap when fujia or state contains
        /// "警" or alarmState is non-empty; otherwise a speed above 1.0 counts as moving and
        /// anything lower as stopped. Speed "0.8" gives carStopbmp and "12" gives carbmp. Null
        /// fields or a non-numeric speed throw to the caller.
        /// </summary>
        public string getCarBmb(ReceiveMsg rec)
        {
            string path = publicVar.carbmp;
            if ((rec.fujia.IndexOf("警") > -1) || (rec.alarmState.Length > 0) || (rec.state.IndexOf("警") > -1))
            {
                return publicVar.caralarmbmp;
            }
            if (double.Parse(rec.speed) > 1.0)
            {
                path = publicVar.carbmp;
            }
            else
            {
                path = publicVar.carStopbmp;
            }
            return path;
        }

        /// <summary>
        /// Variant used by the locate methods. It does not check alarmState, and any speed above 0
        /// counts as moving, so "0.8" gives carbmp here. Any exception returns "nk", which the
        /// callers then prefix to the direction name.
        /// </summary>
        public string getCarBmb_double(ReceiveMsg rec)
        {
            try
            {
                if ((rec.state.IndexOf("警") > -1) || (rec.fujia.IndexOf("警") > -1))
                {
                    return publicVar.caralarmbmp;
                }
                if (double.Parse(rec.speed) > 0.0)
                {
                    return publicVar.carbmp;
                }
                return publicVar.carStopbmp;
            }
            catch
            {
                return "nk";
            }
        }

        /// <summary>
        /// Periodic update for the followed vehicle. In the MapX view the symbol is redrawn at the
        /// new position. The map re-centres unless publicVar.map_to_lock is set.
        /// </summary>
        public void MoveMapbmp(string carcode)
        {
            try
            {
                carcode = carcode.Split(new char[] { '[' })[0].Trim();
                ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[carcode];
                if (msg == null)
                {
                    return;
                }
                // A lat that is missing or not above 0 means no fix, and the vehicle is left as
                // last drawn.
                if ((msg.lat != null) && (double.Parse(msg.lat) > 0.0))
                {
                    if (FormMain.getForm().webBrowser1.Visible)
                    {
                        double speed = double.Parse(msg.speed);
                        // The web map is redrawn when speed is above 0, or when speed is negative
                        // and googlemap is still false; speed 0 sends nothing. googlemap is set
                        // true here, so a negative speed draws once while the flag stays true.
                        if ((speed > 0.0) || ((speed < 0.0) && !msg.googlemap))
                        {
                            msg.googlemap = true;
                            try
                            {
                                FormMain.getForm().CreateInfoGMap_YD(msg.lat, msg.lon, msg.showcarcode, "velleria" + new SymbleName().GetSymbleNamegif(msg.fangxing), msg.speed, msg.state, msg.updatetime, msg.fangxing, publicVar.googlemapMove);
                            }
                            catch (Exception exception)
                            {
                                Console.WriteLine("线程里面调用webbrowser" + exception.Message);
                            }
                        }
                    }
                    else
                    {
                        double lon = double.Parse(msg.lon);
                        double lat = double.Parse(msg.lat);
                        {
                            // Uses getCarBmb, so speeds up to 1.0 show the stopped bitmap here,
                            // where the locate methods would show the moving one.
                            string path = this.getCarBmb(msg) + new SymbleName().GetSymbleName(msg.fangxing);
                            ClearSymbol symbol = new ClearSymbol(getFrom().mapMain, msg.showcarcode, lon, lat, path, true);
                            if (!symbol.MoveFeature1)
                            {
                                new CreatSymbol(getFrom().mapMain, msg.lon, msg.lat, msg.showcarcode, publicVar.txtcolor, path, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                            }
                        }
                        if (!publicVar.map_to_lock)
                        {
                            getFrom().mapMain.CenterX = lon;
                            getFrom().mapMain.CenterY = lat;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like MoveMapbmp, but always redraws and re-centres, whatever the lock.
        /// </summary>
        public void MoveMapbmpTrue(string carcode)
        {
            try
            {
                carcode = carcode.Split(new char[] { '[' })[0].Trim();
                ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[carcode];
                if (msg == null)
                {
                    return;
                }
                if ((msg.lat != null) && (double.Parse(msg.lat) > 0.0))
                {
                    if (FormMain.getForm().webBrowser1.Visible)
                    {
                        try
                        {
                            // Unlike MoveMapbmp, the web map is updated with no speed check and
                            // with "1" as the last argument instead of publicVar.googlemapMove.
                            FormMain.getForm().CreateInfoGMap_YD(msg.lat, msg.lon, msg.showcarcode, "velleria" + new SymbleName().GetSymbleNamegif(msg.fangxing), msg.speed, msg.state, msg.updatetime, msg.fangxing, "1");
                        }
                        catch (Exception exception)
                        {
                            Console.WriteLine("线程里面调用webbrowser" + exception.Message);
                        }
                    }
                    else
                    {
                        string path = this.getCarBmb_double(msg) + new SymbleName().GetSymbleName(msg.fangxing);
                        ClearSymbol symbol = new ClearSymbol(getFrom().mapMain, msg.showcarcode, double.Parse(msg.lon), double.Parse(msg.lat), path, true);
                        if (!symbol.MoveFeature1)
                        {
                            new CreatSymbol(getFrom().mapMain, msg.lon, msg.lat, msg.showcarcode, publicVar.txtcolor, path, publicVar.icosize, publicVar.labelvisible, new decimal(publicVar.labelsize));
                        }
                        getFrom().mapMain.CenterX = double.Parse(msg.lon);
                        getFrom().mapMain.CenterY = double.Parse(msg.lat);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes a vehicle's symbol by its showcarcode. The code is used as the key exactly as
        /// given, with no "[...]" stripping, and an unknown code does nothing.
        /// </summary>
        public void ClearBmp(string carcode)
        {
            try
            {
                ReceiveMsg msg = (ReceiveMsg) publicVar.ReceiveInfo[carcode];
                if (msg == null)
                {
                    return;
                }
                new ClearSymbol(this.mapMain, msg.showcarcode, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets frmSeachMap to its first tab, then starts FormMain's time-and-position search.
        /// </summary>
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            try
            {
                frmSeachMap.getForm().tabControl1.SelectedIndex = 0;
                FormMain.getForm().find_Time_Postion_map();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a new track replay window on each click.
        /// </summary>
        private void t_轨迹回放_Click(object sender, EventArgs e)
        {
            try
            {
                FrmTrackReplay replay = new FrmTrackReplay();
                replay.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Arms circle search (tool 503) on the shared instance's map, which need not be this form,
        /// and records the area type in BAid.
        /// </summary>
        private void 标注圆心查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                getFrom().BAid = "圆形区域";
                getFrom().mapMain.CurrentTool = (ToolConstants) 503;
                getFrom().mapMain.MousePointer = CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs frmSeachMap's button3 handler with this click's arguments, then shows that form.
        /// </summary>
        private void 查找车辆ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmSeachMap.getForm().button3_Click(sender, e);
                frmSeachMap.getForm().Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the two shared publicVar lists, jdsimlist and jkcarlist.
        /// </summary>
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            publicVar.jdsimlist = "";
            publicVar.jkcarlist = "";
        }

        /// <summary>
        /// Circle area tool 103; mapMain_MouseUpEvent saves the circle in metres.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 103;
                this.mapMain.MousePointer = CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Explains the drag gesture in a message box before arming rectangle tool 102, which
        /// mapMain_ToolUsed saves.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            MessageBox.Show("在地图上按住鼠标左键，移动鼠标，即可画出矩形区域！");
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 102;
                this.mapMain.MousePointer = CursorConstants.miCrossCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Polygon area tool 104, saved through FormAreaSave when PolyToolUsed sees the end event.
        /// </summary>
        private void 多边形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 104;
                this.mapMain.MousePointer = CursorConstants.miCrossCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same point-delete tool 203 as the 清除地图坐标 handler.
        /// </summary>
        private void 选中删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mapMain.CurrentTool = (ToolConstants) 203;
            this.mapMain.MousePointer = CursorConstants.miCrossCursor;
        }

        /// <summary>
        /// Same deletion of all "templayer" features as the 清除车辆坐标 handler.
        /// </summary>
        private void 全部删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Features features = this.mapMain.Layers.Item("templayer").AllFeatures();
                for (int i = 1; i <= features.Count; i++)
                {
                    this.mapMain.Layers.Item("templayer").DeleteFeature(features.Item(i));
                }
            }
            catch
            {
            }
        }

        private void 全屏ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FormMain.getForm().FullForm();
        }

        /// <summary>
        /// Circle search tool 503, resolved in mapMain_MouseUpEvent through findCar.
        /// </summary>
        private void 画圆查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 503;
                this.mapMain.MousePointer = CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rectangle search tool 502, resolved in mapMain_ToolUsed through findCarRectangle.
        /// </summary>
        private void 画方查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 502;
                this.mapMain.MousePointer = CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Arms route tool 101 and reveals FormMain's width box, whose text PolyToolUsed reads at
        /// each new vertex.
        /// </summary>
        private void 添加线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 101;
                this.mapMain.MousePointer = CursorConstants.miCrossCursor;
                FormMain.getForm().toolStripLabel2.Visible = true;
                FormMain.getForm().toolStripTextBox1.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets publicVar.MapShown once the form has been displayed.
        /// </summary>
        private void map_Shown(object sender, EventArgs e)
        {
            Console.WriteLine(DateTime.Now.ToString() + "地图窗体加载完毕！");
            publicVar.MapShown = true;
        }

        /// <summary>
        /// Polygon search tool 504, resolved in PolyToolUsed through Por_FindCar.
        /// </summary>
        private void 多边形查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapMain.CurrentTool = (ToolConstants) 504;
                this.mapMain.MousePointer = CursorConstants.miCrossCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the scale label on each view change, but only while publicVar.loadForm is set.
        /// </summary>
        private void mapMain_MapViewChanged(object sender, EventArgs e)
        {
            if (publicVar.loadForm)
            {
                this._Scale();
            }
        }

        /// <summary>
        /// Sets label1 to the ground distance covered by 1 cm of screen, the length label3 marks.
        /// It measures the map distance in kilometres between screen pixels (10,10) and (11,10),
        /// reads the screen's horizontal pixels per inch, and computes km per cm as km per pixel ×
        /// dpi ÷ 2.54; the multiply and divide by 100000 cancel. At 0.002 km per pixel and 96 dpi
        /// this is 0.0756 km, shown as "75.59米". From 5 km up, the value is shown with "公里".
        /// </summary>
        public void _Scale()
        {
            this.mapMain.MapUnit = MapUnitConstants.miUnitKilometer;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            float pc = 10f;
            float py = 10f;
            this.mapMain.ConvertCoord(ref pc, ref py, ref num3, ref num5, 1);
            pc = 11f;
            py = 10f;
            this.mapMain.ConvertCoord(ref pc, ref py, ref num4, ref num6, 1);
            num7 = this.mapMain.Distance(num3, num5, num4, num6);
            IntPtr hdc = GetDC(this.mapMain.Handle);
            // Index 88 is LOGPIXELSX, the device's logical pixels per inch across.
            int deviceCaps = GetDeviceCaps(hdc, 88);
            num7 *= 100000.0;
            double num2 = (num7 * deviceCaps) / 2.54;
            double num = num2 / 100000.0;
            if (num < 5.0)
            {
                num *= 1000.0;
                string str = num.ToString("#.##") + "米";
                this.label1.Text = str;
            }
            else
            {
                string str2 = num.ToString("#.##") + "公里";
                this.label1.Text = str2;
            }
            // Releases the device context taken by GetDC above.
            ReleaseDC(this.mapMain.Handle, hdc);
        }

        /// <summary>
        /// Clicking the banner label hides it.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            this.label2.Visible = false;
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Native routine from mapxhlp.dll, called with the chosen geoset path when a map file is
        /// opened and publicVar.mapxhlp is set.
        /// </summary>
        [DllImport("mapxhlp.dll")]
        public static extern long MapxInit(string filepath, string filepathname, int handl);
        /// <summary>
        /// Win32 device-context calls that _Scale uses to read the screen resolution.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr GetDC(IntPtr Hwnd);
        [DllImport("User32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int Index);

        /// <summary>
        /// Designer-built layout: creates the controls, attaches the map events to the handlers
        /// above, docks mapMain to fill the form and hides toolStrip1. The slider gets range 1 to
        /// 20 and value 10 before its ValueChanged handler is attached, so that initial value does
        /// not trigger a zoom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(velvaBex.map));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.tsbHome = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.t_轨迹回放 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.tsbSymbolInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.macTrackBar1 = new XComponent.SliderBar.MACTrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxY1 = new System.Windows.Forms.TextBox();
            this.textBoxY2 = new System.Windows.Forms.TextBox();
            this.textBoxX2 = new System.Windows.Forms.TextBox();
            this.textBoxX1 = new System.Windows.Forms.TextBox();
            this.mapLabel = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.mapMain = new AxMapXLib.AxMap();
            this.ShowLable = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.选中车辆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.多边形区域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.删除图元ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选中删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.区域查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画圆查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画方查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.多边形查车ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全屏ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapMain)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton9,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton7,
            this.tsbHome,
            this.toolStripButton13,
            this.toolStripButton6,
            this.toolStripLabel1,
            this.toolStripButton16,
            this.toolStripButton12,
            this.toolStripButton8,
            this.t_轨迹回放,
            this.toolStripButton14,
            this.toolStripButton15,
            this.tsbSymbolInfo,
            this.toolStripSeparator1,
            this.toolStripSeparator3,
            this.toolStripLabel3,
            this.toolStripComboBox1,
            this.toolStripButton10,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.toolStripButton11});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(988, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton9.Image = global::velvaBex.Properties.Resources.默认1;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton9.Text = "默认";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton1.Text = "放大";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton2.Text = "缩小";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton3.Text = "移动";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton4.Text = "测距";
            this.toolStripButton4.Visible = false;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton5.Text = "全屏";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(77, 24);
            this.toolStripButton7.Text = "打开地图";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // tsbHome
            // 
            this.tsbHome.Image = ((System.Drawing.Image)(resources.GetObject("tsbHome.Image")));
            this.tsbHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHome.Name = "tsbHome";
            this.tsbHome.Size = new System.Drawing.Size(53, 24);
            this.tsbHome.Text = "主页";
            this.tsbHome.Visible = false;
            this.tsbHome.Click += new System.EventHandler(this.tsbHome_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(33, 24);
            this.toolStripButton13.Text = "标题";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton6.Text = "刷新";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(73, 24);
            this.toolStripLabel1.Text = "发送短信";
            this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
            this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new System.Drawing.Size(57, 24);
            this.toolStripButton16.Text = "取消出车";
            this.toolStripButton16.Click += new System.EventHandler(this.toolStripButton16_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton12.Text = "toolStripButton12";
            this.toolStripButton12.Visible = false;
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Checked = true;
            this.toolStripButton8.CheckOnClick = true;
            this.toolStripButton8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton8.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(77, 24);
            this.toolStripButton8.Text = "固定地图";
            this.toolStripButton8.Visible = false;
            // 
            // t_轨迹回放
            // 
            this.t_轨迹回放.Image = ((System.Drawing.Image)(resources.GetObject("t_轨迹回放.Image")));
            this.t_轨迹回放.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.t_轨迹回放.Name = "t_轨迹回放";
            this.t_轨迹回放.Size = new System.Drawing.Size(77, 24);
            this.t_轨迹回放.Text = "轨迹回放";
            this.t_轨迹回放.Click += new System.EventHandler(this.t_轨迹回放_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(77, 24);
            this.toolStripButton14.Text = "提示窗口";
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.Image = global::velvaBex.Properties.Resources.CAR1_32;
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new System.Drawing.Size(77, 24);
            this.toolStripButton15.Text = "地图查车";
            this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton15_Click);
            // 
            // tsbSymbolInfo
            // 
            this.tsbSymbolInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSymbolInfo.Name = "tsbSymbolInfo";
            this.tsbSymbolInfo.Size = new System.Drawing.Size(57, 16);
            this.tsbSymbolInfo.Text = "查看图元";
            this.tsbSymbolInfo.Visible = false;
            this.tsbSymbolInfo.Click += new System.EventHandler(this.tsbSymbolInfo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(53, 12);
            this.toolStripLabel3.Text = "中心城市";
            this.toolStripLabel3.Visible = false;
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AutoCompleteCustomSource.AddRange(new string[] {
            "郑州",
            "开封",
            "洛阳"});
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.DropDownWidth = 80;
            this.toolStripComboBox1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 20);
            this.toolStripComboBox1.Visible = false;
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            this.toolStripComboBox1.Click += new System.EventHandler(this.toolStripComboBox1_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(33, 16);
            this.toolStripButton10.Text = "帮助";
            this.toolStripButton10.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(35, 12);
            this.toolStripLabel2.Text = "距离:";
            this.toolStripLabel2.Visible = false;
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(53, 24);
            this.toolStripButton11.Text = "退出";
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // macTrackBar1
            // 
            this.macTrackBar1.BackColor = System.Drawing.Color.Transparent;
            this.macTrackBar1.BorderColor = System.Drawing.Color.Transparent;
            this.macTrackBar1.Font = new System.Drawing.Font("楷体_GB2312", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Document, ((byte)(0)));
            this.macTrackBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.macTrackBar1.IndentHeight = 6;
            this.macTrackBar1.Location = new System.Drawing.Point(20, 106);
            this.macTrackBar1.Maximum = 20;
            this.macTrackBar1.Minimum = 1;
            this.macTrackBar1.Name = "macTrackBar1";
            this.macTrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.macTrackBar1.Size = new System.Drawing.Size(29, 140);
            this.macTrackBar1.TabIndex = 72;
            this.macTrackBar1.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.macTrackBar1.TickHeight = 1;
            this.macTrackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.macTrackBar1.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.macTrackBar1.TrackerSize = new System.Drawing.Size(10, 10);
            this.macTrackBar1.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.macTrackBar1.TrackLineHeight = 1;
            this.macTrackBar1.Value = 10;
            this.macTrackBar1.ValueChanged += new XComponent.SliderBar.ValueChangedHandler(this.macTrackBar1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBoxY1);
            this.panel1.Controls.Add(this.textBoxY2);
            this.panel1.Controls.Add(this.textBoxX2);
            this.panel1.Controls.Add(this.textBoxX1);
            this.panel1.Location = new System.Drawing.Point(395, 207);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 74;
            this.panel1.Visible = false;
            // 
            // textBoxY1
            // 
            this.textBoxY1.Location = new System.Drawing.Point(131, 18);
            this.textBoxY1.Name = "textBoxY1";
            this.textBoxY1.ReadOnly = true;
            this.textBoxY1.Size = new System.Drawing.Size(57, 21);
            this.textBoxY1.TabIndex = 51;
            // 
            // textBoxY2
            // 
            this.textBoxY2.Location = new System.Drawing.Point(131, 67);
            this.textBoxY2.Name = "textBoxY2";
            this.textBoxY2.ReadOnly = true;
            this.textBoxY2.Size = new System.Drawing.Size(57, 21);
            this.textBoxY2.TabIndex = 50;
            // 
            // textBoxX2
            // 
            this.textBoxX2.Location = new System.Drawing.Point(35, 67);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.ReadOnly = true;
            this.textBoxX2.Size = new System.Drawing.Size(57, 21);
            this.textBoxX2.TabIndex = 48;
            // 
            // textBoxX1
            // 
            this.textBoxX1.Location = new System.Drawing.Point(35, 18);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ReadOnly = true;
            this.textBoxX1.Size = new System.Drawing.Size(57, 21);
            this.textBoxX1.TabIndex = 49;
            // 
            // mapLabel
            // 
            this.mapLabel.AutoSize = true;
            this.mapLabel.BackColor = System.Drawing.SystemColors.Desktop;
            this.mapLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mapLabel.ForeColor = System.Drawing.Color.Chocolate;
            this.mapLabel.Location = new System.Drawing.Point(206, 50);
            this.mapLabel.Name = "mapLabel";
            this.mapLabel.Size = new System.Drawing.Size(163, 29);
            this.mapLabel.TabIndex = 75;
            this.mapLabel.Text = "编辑报警区域";
            this.mapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mapLabel.Visible = false;
            // 
            // button7
            // 
            this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button7.Location = new System.Drawing.Point(26, 45);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(22, 22);
            this.button7.TabIndex = 73;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.White;
            this.button6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button6.BackgroundImage")));
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.Location = new System.Drawing.Point(23, 252);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(21, 21);
            this.button6.TabIndex = 71;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.Location = new System.Drawing.Point(27, 89);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(21, 21);
            this.button5.TabIndex = 70;
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(26, 67);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(22, 22);
            this.button4.TabIndex = 68;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(4, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(22, 22);
            this.button2.TabIndex = 66;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new System.Drawing.Point(48, 45);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(22, 22);
            this.button3.TabIndex = 67;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(26, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(22, 22);
            this.button1.TabIndex = 65;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // mapMain
            // 
            this.mapMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapMain.Enabled = true;
            this.mapMain.Location = new System.Drawing.Point(0, 0);
            this.mapMain.Name = "mapMain";
            this.mapMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mapMain.OcxState")));
            this.mapMain.Size = new System.Drawing.Size(1083, 746);
            this.mapMain.TabIndex = 2;
            this.mapMain.MouseWheelEvent += new AxMapXLib.CMapXEvents_MouseWheelEventHandler(this.mapMain_MouseWheelEvent);
            this.mapMain.MouseDownEvent += new AxMapXLib.CMapXEvents_MouseDownEventHandler(this.mapMain_MouseDownEvent);
            this.mapMain.MouseUpEvent += new AxMapXLib.CMapXEvents_MouseUpEventHandler(this.mapMain_MouseUpEvent);
            this.mapMain.MouseMoveEvent += new AxMapXLib.CMapXEvents_MouseMoveEventHandler(this.mapMain_MouseMoveEvent);
            this.mapMain.PolyToolUsed += new AxMapXLib.CMapXEvents_PolyToolUsedEventHandler(this.mapMain_PolyToolUsed);
            this.mapMain.MapViewChanged += new System.EventHandler(this.mapMain_MapViewChanged);
            this.mapMain.ToolUsed += new AxMapXLib.CMapXEvents_ToolUsedEventHandler(this.mapMain_ToolUsed);
            // 
            // ShowLable
            // 
            this.ShowLable.BackColor = System.Drawing.SystemColors.Desktop;
            this.ShowLable.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShowLable.ForeColor = System.Drawing.Color.Yellow;
            this.ShowLable.Location = new System.Drawing.Point(308, 207);
            this.ShowLable.Name = "ShowLable";
            this.ShowLable.Size = new System.Drawing.Size(479, 65);
            this.ShowLable.TabIndex = 76;
            this.ShowLable.Text = "信息已发送";
            this.ShowLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ShowLable.Visible = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选中车辆ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 26);
            // 
            // 选中车辆ToolStripMenuItem
            // 
            this.选中车辆ToolStripMenuItem.Name = "选中车辆ToolStripMenuItem";
            this.选中车辆ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.选中车辆ToolStripMenuItem.Text = "选中车辆";
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加区域ToolStripMenuItem,
            this.添加线路ToolStripMenuItem,
            this.toolStripSeparator4,
            this.删除图元ToolStripMenuItem,
            this.toolStripSeparator5,
            this.区域查车ToolStripMenuItem,
            this.全屏ToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip1";
            this.contextMenuStrip3.Size = new System.Drawing.Size(119, 126);
            // 
            // 添加区域ToolStripMenuItem
            // 
            this.添加区域ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.多边形区域ToolStripMenuItem});
            this.添加区域ToolStripMenuItem.Name = "添加区域ToolStripMenuItem";
            this.添加区域ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.添加区域ToolStripMenuItem.Text = "添加区域";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem5.Text = "圆形区域";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem6.Text = "矩形区域";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // 多边形区域ToolStripMenuItem
            // 
            this.多边形区域ToolStripMenuItem.Name = "多边形区域ToolStripMenuItem";
            this.多边形区域ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.多边形区域ToolStripMenuItem.Text = "多边形区域";
            this.多边形区域ToolStripMenuItem.Click += new System.EventHandler(this.多边形区域ToolStripMenuItem_Click);
            // 
            // 添加线路ToolStripMenuItem
            // 
            this.添加线路ToolStripMenuItem.Name = "添加线路ToolStripMenuItem";
            this.添加线路ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.添加线路ToolStripMenuItem.Text = "添加线路";
            this.添加线路ToolStripMenuItem.Click += new System.EventHandler(this.添加线路ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(115, 6);
            // 
            // 删除图元ToolStripMenuItem
            // 
            this.删除图元ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选中删除ToolStripMenuItem,
            this.全部删除ToolStripMenuItem});
            this.删除图元ToolStripMenuItem.Name = "删除图元ToolStripMenuItem";
            this.删除图元ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.删除图元ToolStripMenuItem.Text = "删除图元";
            // 
            // 选中删除ToolStripMenuItem
            // 
            this.选中删除ToolStripMenuItem.Name = "选中删除ToolStripMenuItem";
            this.选中删除ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.选中删除ToolStripMenuItem.Text = "选中删除";
            this.选中删除ToolStripMenuItem.Click += new System.EventHandler(this.选中删除ToolStripMenuItem_Click);
            // 
            // 全部删除ToolStripMenuItem
            // 
            this.全部删除ToolStripMenuItem.Name = "全部删除ToolStripMenuItem";
            this.全部删除ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.全部删除ToolStripMenuItem.Text = "全部删除";
            this.全部删除ToolStripMenuItem.Click += new System.EventHandler(this.全部删除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(115, 6);
            // 
            // 区域查车ToolStripMenuItem
            // 
            this.区域查车ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.画圆查车ToolStripMenuItem,
            this.画方查车ToolStripMenuItem,
            this.多边形查车ToolStripMenuItem});
            this.区域查车ToolStripMenuItem.Name = "区域查车ToolStripMenuItem";
            this.区域查车ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.区域查车ToolStripMenuItem.Text = "区域查车";
            // 
            // 画圆查车ToolStripMenuItem
            // 
            this.画圆查车ToolStripMenuItem.Name = "画圆查车ToolStripMenuItem";
            this.画圆查车ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.画圆查车ToolStripMenuItem.Text = "画圆查车";
            this.画圆查车ToolStripMenuItem.Click += new System.EventHandler(this.画圆查车ToolStripMenuItem_Click);
            // 
            // 画方查车ToolStripMenuItem
            // 
            this.画方查车ToolStripMenuItem.Name = "画方查车ToolStripMenuItem";
            this.画方查车ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.画方查车ToolStripMenuItem.Text = "画方查车";
            this.画方查车ToolStripMenuItem.Click += new System.EventHandler(this.画方查车ToolStripMenuItem_Click);
            // 
            // 多边形查车ToolStripMenuItem
            // 
            this.多边形查车ToolStripMenuItem.Name = "多边形查车ToolStripMenuItem";
            this.多边形查车ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.多边形查车ToolStripMenuItem.Text = "多边形查车";
            this.多边形查车ToolStripMenuItem.Visible = false;
            this.多边形查车ToolStripMenuItem.Click += new System.EventHandler(this.多边形查车ToolStripMenuItem_Click);
            // 
            // 全屏ToolStripMenuItem1
            // 
            this.全屏ToolStripMenuItem1.Name = "全屏ToolStripMenuItem1";
            this.全屏ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.全屏ToolStripMenuItem1.Text = "全屏";
            this.全屏ToolStripMenuItem1.Click += new System.EventHandler(this.全屏ToolStripMenuItem1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Desktop;
            this.label2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(146, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 19);
            this.label2.TabIndex = 83;
            this.label2.Text = "            ";
            this.label2.Visible = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 718);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "__1厘米__";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 730);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 12);
            this.label1.TabIndex = 89;
            this.label1.Text = "   ";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(853, 731);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(227, 12);
            this.label4.TabIndex = 90;
            this.label4.Text = "地图审图号; GS（2011）536 （C/S）";
            // 
            // map
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 746);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ShowLable);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.mapLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.macTrackBar1);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.mapMain);
            this.Name = "map";
            this.Text = "map";
            this.Load += new System.EventHandler(this.map_Load);
            this.Shown += new System.EventHandler(this.map_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapMain)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Load flag shared by map_Load, which sets it, and ShowFrom, which consumes it.
        /// </summary>
        public static bool isShow = false;
    }
}
