/*
 * Hosts the program's child forms inside FormMain's panels, filters the top menus by the user's
 * permission list, draws and handles a close box on each tab, and carries out the vehicle
 * operations the menus trigger. Each child form is embedded the same way: it is made non-top-level
 * and borderless, given a panel as parent, docked to fill it and shown. Most vehicle operations
 * follow one path: a flag picks the selection source (true for the left tree, false for the bottom
 * list), an empty SIM string only shows a prompt, and otherwise a dialog opens or a "*HQ,…"
 * command is sent for each comma-separated SIM through userSock and logged through
 * UserFun.insertlog. State is shared through publicVar statics and singleton getForm() instances.
 * TrackOn stores publicVar.jksimlist, and closing the second tab later reads it to send commands
 * to those same vehicles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using velvaBex.Class;
using MapxOper;
using velvaBex.交通部;

namespace velvaBex
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only by openMap, which writes the chosen geoset path under section "默认加载地图", key
        /// "Geoset".
        /// </summary>
        iniFile ini = new iniFile();

        #region 构造函数

        /// <summary>
        /// Only builds the designer controls; the shared instance is created lazily through
        /// getForm.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        #endregion

        #region 获取本窗体实例
        /// <summary>
        /// Returns the shared instance held in fmain, creating it on the first call. The tab close
        /// handler and TrackOff reach tabControl1 and tabPage2 through this instance rather than
        /// through this.
        /// </summary>
        public static FormMain getForm()
        {
            if (fmain == null) fmain = new FormMain();
            return fmain;
        }
        #endregion

        #region 将主地图显示在编辑地图右边
        /// <summary>
        /// Embeds the main map form in pmap and the picture progress form in panelRight1. TopLevel
        /// must be set to false before Parent is assigned, because WinForms refuses to parent a
        /// top-level form to a control. The second embedding has its own try/catch, so a failure
        /// there leaves the map already hosted.
        /// </summary>
        public void addMap()
        {
            map.getFrom().TopLevel = false;
            map.getFrom().FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            map.getFrom().Parent = pmap;
            map.getFrom().Dock = System.Windows.Forms.DockStyle.Fill;
            map.getFrom().Show();

            //地图历史报警列表
            try
            {
                FormPicProgress.getForm().TopLevel = false;
                FormPicProgress.getForm().FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                FormPicProgress.getForm().Parent = panelRight1;
                FormPicProgress.getForm().Dock = System.Windows.Forms.DockStyle.Fill;
                FormPicProgress.getForm().Show();
            }
            catch { }
        }
        #endregion

        #region 将历史查询显示在界面中部

        /// <summary>
        /// Embeds the monitoring map form in pmapjk. getMap returns this form's mapMain whenever a
        /// tab other than tabPage1 is selected, and TrackOn draws tracked vehicles on it.
        /// </summary>
        public void addjkMap()
        {
            mapjk.getFrom().TopLevel = false;
            mapjk.getFrom().FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            mapjk.getFrom().Parent = pmapjk;
            mapjk.getFrom().Dock = System.Windows.Forms.DockStyle.Fill;
            mapjk.getFrom().Show();
        }

        #endregion

        #region 将控件添加到最下面

        /// <summary>
        /// Embeds FormPosition in panbottom. Its toolLvkeytext is the "list" selection source read
        /// by getlistViewSim, getlistViewCarcode, getPicCount and the picture viewers.
        /// </summary>
        public void addnewposition()
        {
            FormPosition.getForm().TopLevel = false;
            FormPosition.getForm().FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            FormPosition.getForm().Parent = panbottom;
            FormPosition.getForm().Dock = System.Windows.Forms.DockStyle.Fill;
            FormPosition.getForm().Show();
        }
        #endregion

        #region 将树放到左边中间

        /// <summary>
        /// Embeds frmCar in panelTree. Its tvUserCar tree is the "tree" selection source read by
        /// getTvSim and getTvCarcode. Parent is set after TopLevel is cleared, which is the order
        /// WinForms requires.
        /// </summary>
        public void addFcar()
        {
            frmCar.getForm().TopLevel = false;
            frmCar.getForm().Parent = panelTree;
            frmCar.getForm().FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            //添加结点到目标窗口时候发生的一切
            frmCar.getForm().Dock = System.Windows.Forms.DockStyle.Fill;
            //将其不显示边框,铺满
            frmCar.getForm().Show();
        }

        #endregion

        #region 函数：顶部菜单快捷键

        /// <summary>
        /// Shows only the drop-down items whose text is one of the comma-separated names in
        /// publicVar.userQuanxin, and records each enabled menu's visible items in publicVar.menuInfo.
        /// </summary>
        private void initMenu()
        {
            for (int i = 0; i < menuStrip1.Items.Count; i++)
            {
                // Every top-level menu item must be a ToolStripDropDownItem, or this cast throws
                // InvalidCastException and stops the loop.
                ToolStripDropDownItem t = (ToolStripDropDownItem)menuStrip1.Items[i];
                // Slot 0 holds the top menu text and slot j+1 holds item j's text only when that
                // item is allowed; other slots stay null. For example, a menu with three items
                // where only the second is allowed gives {menuText, null, item2, null}.
                string[] strlist = new string[t.DropDownItems.Count + 1];
                strlist[0] = menuStrip1.Items[i].Text;
                string[] strarry = strlist[0].Split('(');
                #region 改变快捷键
                if (t.HasDropDownItems && t.Enabled == true)
                {
                    for (int j = 0; j < t.DropDownItems.Count; j++)
                    {
                        // The comparison is an exact, case-sensitive match of the whole item text
                        // against each comma-separated entry, so "Open " with a trailing space
                        // would not match "Open".
                        if (Array.IndexOf(publicVar.userQuanxin.Split(','), t.DropDownItems[j].Text) > -1)
                        {
                            t.DropDownItems[j].Visible = true;
                            t.DropDownItems[j].Enabled = true;
                            strlist[j + 1] = t.DropDownItems[j].Text;

                        }
                        else
                        {
                            t.DropDownItems[j].Visible = false;
                            t.DropDownItems[j].Enabled = false;
                        }
                    }
                    // Only enabled menus that have drop-down items are recorded; any other menu
                    // leaves publicVar.menuInfo unchanged.
                    publicVar.menuInfo.Add(strlist);

                }
                #endregion
            }
        }

        /// <summary>
        /// Inserts one MenuMsg row for each enabled top menu that has drop-down items. The row
        /// holds the menu name and the list of its enabled items. Each call inserts again, and
        /// nothing in this method removes rows written earlier.
        /// </summary>
        private void upateMenuAdmin()
        {
            for (int i = 0; i < menuStrip1.Items.Count; i++)
            {
                ToolStripDropDownItem t = (ToolStripDropDownItem)menuStrip1.Items[i];
                string[] strlist = new string[t.DropDownItems.Count + 1];
                strlist[0] = menuStrip1.Items[i].Text;
                // The menu name stored is the text before the first '('. For example "Map(M)"
                // gives "Map"; text with no '(' is kept whole.
                string[] strarry = strlist[0].Split('(');
                #region 改变快捷键
                if (t.HasDropDownItems && t.Enabled == true)
                {
                    string str = "";
                    for (int j = 0; j < t.DropDownItems.Count; j++)
                    {
                        if (t.DropDownItems[j].Enabled == true)
                        {

                            strlist[j + 1] = t.DropDownItems[j].Text;
                            // Blank item texts are skipped. Every kept text is followed by a
                            // comma, so items "Open" and "Refresh" give "Open,Refresh,".
                            if (strlist[j + 1].Trim().Length > 0) str = str + strlist[j + 1].Trim() + ",";
                        }
                    }
                    // Doubling each single quote keeps a quote in a menu or item text inside the
                    // SQL string literal. For example "It's" becomes "It''s".
                    string sql = "insert into MenuMsg (menuName,menuLie)values('" + strarry[0].Replace("'", "''") + "','" + str.Replace("'", "''") + "')";
                    publicVar.mySql.runSQl(sql);

                }
                #endregion
            }
        }


        /// <summary>
        /// Records the same menu arrays as initMenu but without any permission check, and it leaves
        /// item visibility alone. Enabled items fill their slots; disabled items leave null slots.
        /// </summary>
        private void initMenuAdmin()
        {
            for (int i = 0; i < menuStrip1.Items.Count; i++)
            {
                ToolStripDropDownItem t = (ToolStripDropDownItem)menuStrip1.Items[i];
                string[] strlist = new string[t.DropDownItems.Count + 1];
                strlist[0] = menuStrip1.Items[i].Text;
                string[] strarry = strlist[0].Split('(');
                #region 改变快捷键
                if (t.HasDropDownItems && t.Enabled == true)
                {
                    for (int j = 0; j < t.DropDownItems.Count; j++)
                    {
                        if (t.DropDownItems[j].Enabled == true)
                            strlist[j + 1] = t.DropDownItems[j].Text;
                    }
                    publicVar.menuInfo.Add(strlist);
                }
                #endregion
            }
        }
        #endregion

        #region 标签关闭按钮

        //Tabcontrol重绘函数
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Draws the tab caption 2 px in from the tab's top-left corner, then reuses the
                // same rectangle variable for the close box.
                Rectangle myTabRect = tabControl1.GetTabRect(e.Index);

                e.Graphics.DrawString(tabControl1.TabPages[e.Index].Text, this.Font, SystemBrushes.ControlText, myTabRect.X + 2, myTabRect.Y + 2);

                using (Pen pen = new Pen(Color.White))
                {
                    // Moves the rectangle right by Width minus (CLOSE_SIZE + 3) and down by 2,
                    // then shrinks it to a CLOSE_SIZE square. For example, with X = 100, Width =
                    // 80 and CLOSE_SIZE 12, the box spans 165 to 177, which leaves 3 px to the
                    // tab's right edge. tabControl1_MouseClick repeats this geometry, so both must
                    // change together.
                    myTabRect.Offset(myTabRect.Width - (CLOSE_SIZE + 3), 2);
                    myTabRect.Width = CLOSE_SIZE;
                    myTabRect.Height = CLOSE_SIZE;
                    e.Graphics.DrawRectangle(pen, myTabRect);
                }

                Color fillColor = (e.State == DrawItemState.Selected) ? Color.White : Color.White;
                using (Brush brush = new System.Drawing.SolidBrush(fillColor))
                {
                    // The fill covers the white outline drawn just before it, giving a solid
                    // square for the cross.
                    e.Graphics.FillRectangle(brush, myTabRect);
                }

                using (Pen pen = new Pen(Color.Black))
                {
                    // Two diagonals inset 3 px from each corner form the black cross.
                    Point p1 = new Point(myTabRect.X + 3, myTabRect.Y + 3);
                    Point p2 = new Point(myTabRect.X + myTabRect.Width - 3, myTabRect.Y + myTabRect.Height - 3);
                    e.Graphics.DrawLine(pen, p1, p2);

                    Point p3 = new Point(myTabRect.X + 3, myTabRect.Y + myTabRect.Height - 3);
                    Point p4 = new Point(myTabRect.X + myTabRect.Width - 3, myTabRect.Y + 3);
                    e.Graphics.DrawLine(pen, p3, p4);
                }
            }
            catch (Exception ex)
            {

            }
        }

        //Tabcontrol单击事件
        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click can close a tab. The hit test below uses the rectangle of the
            // selected tab.
            if (e.Button == MouseButtons.Left)
            {
                int x = e.X, y = e.Y;

                //计算关闭区域    
                Rectangle myTabRect = this.tabControl1.GetTabRect(this.tabControl1.SelectedIndex);

                myTabRect.Offset(myTabRect.Width - (CLOSE_SIZE + 3), 2);
                myTabRect.Width = CLOSE_SIZE;
                myTabRect.Height = CLOSE_SIZE;

                //如果鼠标在区域内就关闭选项卡   
                bool isClose = (x > myTabRect.X && x < myTabRect.Right && y > myTabRect.Y && y < myTabRect.Bottom);

                if (isClose == true)
                {
                    // The first tab (the main map) is protected; its close box only shows a stop
                    // message.
                    if (this.tabControl1.SelectedTab == tabPage1)
                    {
                        MessageBox.Show(this.tabControl1.SelectedTab.Text + "不可关闭", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }


                    try
                    {
                        // Any other tab's close box removes tabPage2 specifically. Exceptions are
                        // swallowed, so the commands below are still sent if removal fails.
                        FormMain.getForm().tabPage2.Hide();
                        FormMain.getForm().tabControl1.TabPages.Remove(FormMain.getForm().tabPage2);
                    }
                    catch { }
                    // publicVar.jksimlist is the comma-separated list that TrackOn stored. For
                    // each SIM, an S01 command and then an S02 command with fields "(15|1)" are
                    // sent. An empty list splits into one empty string, so one pair is still sent
                    // with an empty SIM.
                    string[] simlist1 = publicVar.jksimlist.Split(',');
                    if (simlist1 == null || simlist1.Length < 1) { return; }
                    for (int i = 0; i < simlist1.Length; i++)
                    {
                        userSock.getUserSock().mysendb("*HQ," + simlist1[i] + ",S01,( |),#");
                        userSock.getUserSock().mysendb("*HQ," + simlist1[i] + ",S02,(15|1),#");
                    }

                }
            }
        }

        #endregion

        #region getMap()获取当前用的是主地图还是临时地图
        /// <summary>
        /// Chooses the map control according to the selected tab: the main map for tabPage1 and the
        /// monitoring map otherwise. Any exception falls back to the main map. The zoom, pan and
        /// refresh methods act on whatever this returns at the moment of the call.
        /// </summary>
        public AxMapXLib.AxMap getMap()
        {
            try
            {
                if (this.tabControl1.SelectedTab == tabPage1)
                {
                    return map.getFrom().mapMain;
                }
                else
                {
                    return mapjk.getFrom().mapMain;
                }
            }
            catch
            {
                return map.getFrom().mapMain;
            }

        }

        #endregion

        #region 地图打开菜单

        #region 打开地图
        public void openMap()
        {
            try
            {
                // FileName is cleared before the dialog opens, so a cancelled dialog leaves it
                // empty and the block below is skipped. The dialog's result value is not checked.
                OpenFileDialog openfile1 = new OpenFileDialog();
                openfile1.Filter = "*.gst|*.gst";
                openfile1.FileName = "";
                openfile1.Multiselect = false;
                openfile1.ShowDialog(this);

                if (openfile1.FileName != "")
                {
                    // The chosen .gst file is opened on the main map, stored in publicVar.mapgst,
                    // and written to the ini file.
                    mapEdit maped = new mapEdit(map.getFrom().mapMain);
                    maped.openMap(openfile1.FileName, publicVar.mapxhlp);
                    publicVar.mapgst = openfile1.FileName;
                    ini.WriteInivalue("默认加载地图", "Geoset", openfile1.FileName);
                    try
                    {
                        // When publicVar.mapxhlp is set, MapxInit runs first. The monitoring map
                        // then loads the same geoset, so both maps show one file.
                        if (publicVar.mapxhlp)
                            MapxInit(openfile1.FileName, openfile1.FileName, 1);
                        mapjk.getFrom().mapMain.Geoset = openfile1.FileName;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // Runs in its own try, so a failure while loading the monitoring map above
                    // does not stop the main map form's initMap call on that map. Both inner
                    // failures only go to the console; the outer catch shows a message box.
                    try
                    {
                        map.getFrom().initMap(mapjk.getFrom().mapMain);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion
        #endregion

        #region 放大缩小等基本操作
        /// <summary>
        /// Stores the current map in the shared mapMain field, then sets the matching tool and
        /// cursor. The zoom-out and pan methods below do the same.
        /// </summary>
        public void miZoomInTool()
        {
            //调用函数获取主地图
            mapMain = getMap();
            //设置鼠标工具为放大
            mapMain.CurrentTool = MapXLib.ToolConstants.miZoomInTool;
            //设置鼠标显示为放大
            mapMain.MousePointer = MapXLib.CursorConstants.miZoomInCursor;
        }

        public void miZoomOutTool()
        {
            //调用函数获取主地图
            mapMain = getMap();
            //设置鼠标工具为缩小
            mapMain.CurrentTool = MapXLib.ToolConstants.miZoomOutTool;
            //设置鼠标显示为缩小
            mapMain.MousePointer = MapXLib.CursorConstants.miZoomOutCursor;
        }

        public void miPanTool()
        {
            //调用函数获取主地图
            mapMain = getMap();
            //设置鼠标工具为漫游
            mapMain.CurrentTool = MapXLib.ToolConstants.miPanTool;
            //设置鼠标显示为漫游
            mapMain.MousePointer = MapXLib.CursorConstants.miPanCursor;
        }
        #endregion

        #region FullForm()窗口全屏函数
        public void FullForm()
        {
            bool isFulSceen = false;
            // Acts as a toggle. While panelLeft is visible, both side panels are hidden and the
            // button reads "取消全屏". Otherwise they are shown again and the button reads "全屏".
            if (panelLeft.Visible == true)
            {
                toolFullForm.Text = @"取消全屏";
                isFulSceen = false;
            }
            else
            {
                toolFullForm.Text = @"全屏";
                isFulSceen = true;
            }

            panelLeft.Visible = isFulSceen;
            panbottom.Visible = isFulSceen;
            // panel2 is hidden on both branches.
            panel2.Visible = false;
        }
        #endregion

        #region Refresh_Map()刷新地图函数
        public void Refresh_Map()
        {
            try
            {
                mapMain = getMap();
                // MapX layer collections are 1-based, so the loop runs from 1 to Count inclusive.
                // Each layer's selection is cleared before one Refresh redraws the map. Any
                // failure is swallowed, which leaves the map as it was.
                for (int i = 1; i <= mapMain.Layers.Count; i++)
                    ((MapXLib.CMapXSelection)((MapXLib.CMapXLayer)mapMain.Layers.Item(i)).Selection).ClearSelection();
                mapMain.Refresh();
            }
            catch { }
        }
        #endregion

        #region 报警联动功能
        public int getPicCount()
        {
            try
            {
                string carcode = FormPosition.getForm().toolLvkeytext.Text.Trim();
                if (carcode == "") return 0;
                // The key text looks like "code[...]", so only the part before '[' is used as the
                // file prefix. For example "A123[x]" matches A123*.jpg and A123*.jpeg in publicVar.picSavePath. A missing folder
                // gives 0.
                carcode = carcode.Split('[')[0].Trim();
                string[] str = System.IO.Directory.GetFiles(publicVar.picSavePath, carcode + "*.jp*g");
                return str.Length;

            }
            catch { return 0; }

        }

        #region 显示报警录像和照片
        /// <summary>
        /// Passes the whole key text, bracket part included, to FormPicBrowse. getPicCount strips
        /// that part. The viewer opens without blocking, and errors are swallowed.
        /// </summary>
        public void showHistoryPic()
        {
            try
            {
                string carcode = FormPosition.getForm().toolLvkeytext.Text.Trim();
                FormPicBrowse formpic = new FormPicBrowse(carcode);
                formpic.Show();
            }
            catch { }
        }
        #endregion

        #region 显示报警录像和照片2
        /// <summary>
        /// Opens the same viewer as showHistoryPic, with its second constructor argument set to
        /// true.
        /// </summary>
        public void showHistoryPic_Sql()
        {
            try
            {
                string carcode = FormPosition.getForm().toolLvkeytext.Text.Trim();
                FormPicBrowse formpic = new FormPicBrowse(carcode, true);
                formpic.Show();
            }
            catch { }
        }
        #endregion

        #endregion
        #region 右下角显示车辆状态
        public void ShowGroupBox(ReceiveMsg rec)
        {
            try
            {
                // The grid is cleared first, so a null record leaves it empty.
                dataGridView1.Rows.Clear();
                if (rec != null)
                {
                    string str = "";
                    // Each field is written as "label：value|" with a full-width colon. The text is
                    // later split on '|' into rows and each row on '：' into cells. For example
                    // "速度：60 KM/H " becomes the cells "速度" and "60 KM/H ". A value that itself
                    // contains '|' or '：' spreads over extra rows or cells.
                    str += "车牌号：" + rec.showcarcode + "|";
                    str += "安装日期：" + rec.inserDate + "|";
                    str += "所属单位：" + rec.groupname + "|";
                    str += "更新时间：" + rec.updatetime + "|";
                    str += "信息量：" + rec.msgnum.ToString() + "|";
                    str += "距上次相差：" + rec.timeSpn.ToString() + "秒|";
                    str += "车牌颜色：" + rec.vehColor + "|";
                    str += "使用类型：" + rec.type + "|";
                    str += "行驶：" + rec.xingshi + "|";
                    str += "位置：" + rec.weizhi + "|";
                    str += "方向：" + rec.fangxing + "|";
                    str += "速度：" + rec.speed + " KM/H |";
                    str += "海拔：" + rec.height + "米 |";
                    str += "东经：" + rec.lon + "|";
                    str += "北纬：" + rec.lat + "|";
                    // The state text's own full-width colons become '-' so that the state stays in
                    // two cells.
                    str += "状态：" + rec.state.Replace('：', '-') + "|";
                    str += "附加状态：" + rec.fujia + "|";
                    string[] str1 = str.Split('|');
                    // The trailing '|' leaves a final empty string, which adds a last row with one
                    // empty cell.
                    for (int i = 0; i < str1.Length; i++)
                    {
                        string str2 = str1[i];
                        string[] str3 = str2.Split('：');
                        dataGridView1.Rows.Add(str3);
                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }

        }
        #endregion


        #region 车辆选择
        /// <summary>
        /// Looks up publicVar.ReceiveInfo by the untrimmed key text and returns the record's SIM. A
        /// missing record, a failed cast or any other exception returns "".
        /// </summary>
        public string getlistViewSim()
        {
            try
            {
                ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[FormPosition.getForm().toolLvkeytext.Text];
                if (rec != null)
                {
                    return rec.simm.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the list key text untrimmed. This is the car code the list path passes to the
        /// dialogs and logs.
        /// </summary>
        public string getlistViewCarcode()
        {
            try
            {
                return FormPosition.getForm().toolLvkeytext.Text;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Only a leaf node (one with no child nodes) yields a SIM, taken from its Tag; a group
        /// node gives "". One trailing comma is dropped, so a Tag of "A,B," gives "A,B", which the
        /// commands later split per vehicle. A null Tag throws and returns "".
        /// </summary>
        public string getTvSim()
        {
            try
            {
                string simstr = "";
                TreeNode t = frmCar.getForm().tvUserCar.SelectedNode;
                if (t != null && t.Nodes.Count < 1)
                {

                    simstr = t.Tag.ToString().Trim();
                }
                if (simstr.EndsWith(",")) simstr = simstr.Substring(0, simstr.Length - 1);
                return simstr;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same leaf-only rule as getTvSim but reads the node text. A trailing comma is
        /// removed in the same way.
        /// </summary>
        public string getTvCarcode()
        {
            try
            {
                string Carcodestr = "";
                TreeNode t = frmCar.getForm().tvUserCar.SelectedNode;
                if (t != null && t.Nodes.Count < 1)
                {

                    Carcodestr = t.Text.Trim();
                }
                if (Carcodestr.EndsWith(",")) Carcodestr = Carcodestr.Substring(0, Carcodestr.Length - 1);
                return Carcodestr;
            }
            catch
            {
                return "";
            }
        }

        #endregion

        #region 拍照
        /// <summary>
        /// Shows the photo dialog modally for the selected vehicle. The flag picks the tree (true)
        /// or the list (false). The SIM alone decides whether anything happens; the car code is
        /// only used for the title.
        /// </summary>
        public void getPhone(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }


            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FormGetPhoto frmgetPhone = new FormGetPhoto(carcode, simstr);
                frmgetPhone.Text += "操作车辆：" + carcode;
                frmgetPhone.ShowDialog();
            }
        }
        #endregion

        #region 多媒体音频监听
        /// <summary>
        /// Uses the same selection rule as getPhone and opens FormSound modally, with "[carcode]"
        /// appended to its title.
        /// </summary>
        public void getVoide(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }


            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                交通部.FormSound frmvoide = new velvaBex.交通部.FormSound(carcode, simstr);
                frmvoide.Text += "[" + carcode + "]";
                frmvoide.ShowDialog();
            }
        }
        #endregion

        #region 发送短信
        /// <summary>
        /// Uses the same selection rule and opens FormSendSms modally for the chosen SIM string.
        /// </summary>
        public void SendSms(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FormSendSms frmsendsms = new FormSendSms(carcode, simstr);
                frmsendsms.Text += "操作车辆：" + carcode;
                frmsendsms.ShowDialog();
            }
        }
        #endregion

        #region 车门加锁解锁
        /// <summary>
        /// Sends "*HQ,&lt;sim&gt;,BM07,1,#" once per comma-separated SIM. For example, "A,B" sends
        /// two commands. One log entry is then written for the whole selection.
        /// </summary>
        public void lockOn(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }


            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string[] str = simstr.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    userSock.getUserSock().mysendb("*HQ," + str[i] + ",BM07,1,#");
                }
                UserFun.insertlog("车门加锁|操作车辆：" + carcode);
            }
        }

        /// <summary>
        /// Same as lockOn, except the command's last field is 0 instead of 1.
        /// </summary>
        public void lockOff(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string[] str = simstr.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    userSock.getUserSock().mysendb("*HQ," + str[i] + ",BM07,0,#");
                }
                UserFun.insertlog("车门解锁|操作车辆：" + carcode);
            }
        }
        #endregion

        #region 报警解除
        /// <summary>
        /// Sends "*HQ,&lt;sim&gt;,BM03,1,#" once per comma-separated SIM, then writes one log
        /// entry.
        /// </summary>
        public void AlarmOff(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string[] str = simstr.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    userSock.getUserSock().mysendb("*HQ," + str[i] + ",BM03,1,#");
                }
                UserFun.insertlog("报警解除|操作车辆：" + carcode);
            }
        }
        #endregion

        #region 车辆区域设置
        public void SetArea(bool flag)
        {
            // If the web map is showing, the user is warned and the view switches to the local
            // map. The method then goes on; it does not return here.
            if (webBrowser1.Visible == true)
            {
                MessageBox.Show(@"此功能必须在本地地图操作");
                webBrowser1.Visible = false;
                map.getFrom().mapMain.Visible = true;
            }


            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The area editor opens without blocking, so more than one can be open at a time.
                velvaBex.Forms.FormNewAreaEdit frm = new velvaBex.Forms.FormNewAreaEdit(carcode, simstr);
                frm.Text = "区域设置" + carcode;
                frm.Show();
            }
        }


        #endregion

        #region 获得车辆信息
        public void getCarInfo()
        {
        }
        #endregion

        #region 车辆跟踪开始
        public void TrackOn(bool flag)
        {
            if (webBrowser1.Visible == true)
            {
                MessageBox.Show(@"此功能必须在本地地图操作");
                webBrowser1.Visible = false;
                map.getFrom().mapMain.Visible = true;
            }

            string simstr = ""; ;
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }
            // Trims one trailing comma. The tree path already does this; the list path does not.
            if (simstr.EndsWith(",")) simstr = simstr.Substring(0, simstr.Length - 1);
            if (carcode.EndsWith(",")) carcode = carcode.Substring(0, carcode.Length - 1);
            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // These lists are read later by the tab close handler, which sends S01/S02 to the
                // same SIMs.
                publicVar.jkcarlist = carcode;
                publicVar.jksimlist = simstr;
                string[] carcodelist = carcode.Split(',');
                string[] simlist = simstr.Split(',');

                Formtimepan frmtrack = new Formtimepan(simstr);

                frmtrack.Text += "操作车辆：" + carcode;
                frmtrack.Show();

                // Passes the tracked SIM list to the vehicle tree form before the symbols are
                // drawn.
                frmCar.getForm().jkong(publicVar.jksimlist);
                for (int i = 0; i < simlist.Length; i++)
                {
                    try
                    {
                        // Looks up the latest record by SIM in publicVar.ReceiveInfosim. A vehicle
                        // with no record or an empty latitude is skipped.
                        ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfosim[simlist[i]];
                        if (rec != null)
                        {
                            if (rec.lat != null && rec.lat.Length > 0)
                            {
                                SymbleName symname = new SymbleName();
                                string str1 = symname.GetSymbleName(rec.fangxing);
                                string str2 = symname.GetSymbleNamegif(rec.fangxing);
                                string car_bmb = map.getFrom().getCarBmb(rec);
                                // The symbol file name is the bitmap prefix from the main map form
                                // followed by a direction-based name.
                                string filename = car_bmb + str1;
                                // ClearSymbol is given the monitoring map, the label text, the
                                // position and the symbol file. When its MoveFeature1 is false, a
                                // new symbol is created with the configured text colour, icon size
                                // and label settings.
                                ClearSymbol clearsybl=new ClearSymbol(mapjk.getFrom().mapMain, rec.showcarcode, Double.Parse(rec.lon), Double.Parse(rec.lat), filename, true);
                                if (!clearsybl.MoveFeature1)
                                {
                                    CreatSymbol creatsybl = new CreatSymbol(mapjk.getFrom().mapMain, rec.lon, rec.lat, rec.showcarcode, publicVar.txtcolor, filename,publicVar.icosize, publicVar.labelvisible,(decimal)publicVar.labelsize);

                                }
                                try
                                {
                                    // Copies the main map's zoom slider value, centres the
                                    // monitoring map on this vehicle, and stores the position in
                                    // xx/yy. With several vehicles, the last one that has a
                                    // position ends up centred.
                                    mapjk.getFrom().macTrackBar1.Value = map.getFrom().macTrackBar1.Value;
                                    mapjk.getFrom().mapMain.CenterX = Double.Parse(rec.lon);
                                    mapjk.getFrom().mapMain.CenterY = Double.Parse(rec.lat);
                                    mapjk.getFrom().xx = Double.Parse(rec.lon);
                                    mapjk.getFrom().yy = Double.Parse(rec.lat);
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }
                UserFun.insertlog("车辆跟踪|操作车辆：" + carcode);
            }
        }
        #endregion

        #region 车辆跟踪关闭
        /// <summary>
        /// Switches away from the web map as the other map operations do, then removes tabPage2 and
        /// swallows any error. Unlike the tab's close box, this sends no commands to the tracked
        /// vehicles.
        /// </summary>
        public void TrackOff(bool flag)
        {
            if (webBrowser1.Visible == true)
            {
                MessageBox.Show(@"此功能必须在本地地图操作");
                webBrowser1.Visible = false;
                map.getFrom().mapMain.Visible = true;
            }

            try
            {
                FormMain.getForm().tabPage2.Hide();
                FormMain.getForm().tabControl1.TabPages.Remove(FormMain.getForm().tabPage2);
            }
            catch
            {
            }
        }
        #endregion

        #region GPRS数据开关
        /// <summary>
        /// The whole body is in one try, so a send failure stops the remaining SIMs without any
        /// message. An empty selection shows the prompt and returns early.
        /// </summary>
        public void getgprs(bool flag)
        {
            try
            {
                string simstr = "";
                string carcode = "";
                if (flag)
                {
                    simstr = getTvSim();
                    carcode = getTvCarcode();
                }
                else
                {
                    simstr = getlistViewSim();
                    carcode = getlistViewCarcode();
                }


                if (simstr.Length < 1)
                { MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                string[] str = simstr.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    // Sends "*HQ,<sim>,BM04,1,#" per SIM. The log entry is labelled "车辆点名".
                    userSock.getUserSock().mysendb("*HQ," + str[i] + ",BM04,1,#");
                }
                UserFun.insertlog("车辆点名|操作车辆：" + carcode);
            }
            catch 
            {
            }
        }

        #endregion

        #region 终端电话监听
        /// <summary>
        /// Opens FormTeljianting modally for the selection. Errors from the dialog are swallowed.
        /// </summary>
        public void Tel_listen(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }


            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    交通部.FormTeljianting frmvoide = new velvaBex.交通部.FormTeljianting(carcode, simstr);
                    frmvoide.Text += "操作车辆：" + carcode;
                    frmvoide.ShowDialog();
                }
                catch { }
            }
        }
        #endregion

        #region 设置参数
        /// <summary>
        /// Opens FormListView modally, with " [carcode]" appended to its title.
        /// </summary>
        public void Gprs_Set(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }


            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    FormListView frmgprs = new FormListView(carcode, simstr);
                    frmgprs.Text += " [" + carcode + "]";
                    frmgprs.ShowDialog();
                }
                catch { }
            }
        }
        #endregion

        #region  终端设置参数查询
        public void Gprs_Find(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }


            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string[] str = simstr.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    // Each SIM is sent in its own try, so one failed send does not stop the
                    // others. The command is "*HQ,<sim>,BM20,1,#".
                    try
                    {
                        string xml_Code = "";
                        xml_Code += "*HQ," + str[i].ToString() + ",BM20,1,#";
                        userSock.getUserSock().mysendb(xml_Code);
                    }
                    catch { }
                }
                UserFun.insertlog("终端设置参数查询|操作车辆：" + carcode);
            }
        }
        #endregion

        #region 车辆线路设置
        /// <summary>
        /// Switches to the local map in the same way as SetArea, then opens the route editor
        /// without blocking.
        /// </summary>
        public void Xianlu(bool flag)
        {
            if (webBrowser1.Visible == true)
            {
                MessageBox.Show(@"此功能必须在本地地图操作");
                webBrowser1.Visible = false;
                map.getFrom().mapMain.Visible = true;
            }

            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                velvaBex.Forms.FormNewAreaXianluEdit frm = new velvaBex.Forms.FormNewAreaXianluEdit(carcode, simstr);
                frm.Text = "线路设置" + carcode;
                frm.Show();
            }


        }
        #endregion

        #region  拍照设置
        public void PhotoSet()
        {
        }
        #endregion

        #region 提问下发\提问下发应答格式
        /// <summary>
        /// Opens FormquestionSeq modally for the selected vehicles. Errors are swallowed.
        /// </summary>
        public void QandA(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    交通部.FormquestionSeq frmQandA = new 交通部.FormquestionSeq(carcode, simstr);
                    frmQandA.Text += "操作车辆：" + carcode;
                    frmQandA.ShowDialog();
                }
                catch { }
            }
        }
        #endregion

        #region 设置事件
        /// <summary>
        /// Opens FormEvent modally for the selected vehicles. Errors are swallowed.
        /// </summary>
        public void EventSet(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    交通部.FormEvent frmEvent = new 交通部.FormEvent(carcode, simstr);
                    frmEvent.Text += "操作车辆：" + carcode;
                    frmEvent.ShowDialog();
                }
                catch { }
            }
        }
        #endregion

        #region 存储多媒体信息
        public void MediaSet(bool flag)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    交通部.FormMedia frmMedia = new velvaBex.交通部.FormMedia(carcode, simstr);
                    // Unlike the other dialogs, the title here is replaced rather than appended
                    // to.
                    frmMedia.Text = "存储多媒体数据检索 [" + carcode + "]";
                    frmMedia.ShowDialog();
                }
                catch { }
            }

        }
        #endregion

        #region 3g设置服务状态
        /// <summary>
        /// Sends one BM27 command per selected SIM, carrying cmdType, mediaServerIp and
        /// mediaServerPort as given, with no checks on them.
        /// </summary>
        public void Gps3GSet(bool flag, int cmdType, string mediaServerIp, string mediaServerPort)
        {
            string simstr = "";
            string carcode = "";
            if (flag)
            {
                simstr = getTvSim();
                carcode = getTvCarcode();
            }
            else
            {
                simstr = getlistViewSim();
                carcode = getlistViewCarcode();
            }

            if (simstr.Length < 1)
            {
                MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Shows the field order of the message that is built inside the loop.
                string xml_Code = "*HQ,sim,BM27,cmdType,mediaServerIp,mediaServerPort,#";
                string[] str = simstr.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    try
                    {
                        xml_Code = "";
                        // For example, SIM "A", cmdType 2, server H and port P give
                        // "*HQ,A,BM27,2,H,P,#". Each send has its own try, and the log entry
                        // records cmdType.
                        xml_Code += "*HQ," + str[i].ToString() + ",BM27," + cmdType + "," + mediaServerIp + "," + mediaServerPort + ",#";

                        userSock.getUserSock().mysendb(xml_Code);
                    }
                    catch { }

                }
                UserFun.insertlog("进行3G的操作|操作车辆：" + carcode+" "+cmdType);
            }
        }

        #endregion
    }

}
