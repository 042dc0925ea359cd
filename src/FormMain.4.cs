/*
 * Handles menu, toolbar and status-bar events of the main window. Most handlers either call a
 * method of this form with true or create and show a new form instance on every click. One large
 * group sets the MapX control's CurrentTool to a numbered tool and picks a mouse pointer, so the
 * next mouse action on the map draws or selects with that tool. toolbotton applies one display
 * style to the buttons of this form's toolStrip4 and to the toolStrip1 of the form returned by
 * FormPosition.getForm(). The remaining handlers toggle panels, export the map to a bitmap, clear
 * the layer named templayer and start an external updater.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxMapXLib;
using AxDxrOcxLib;
using FindLivAndTv;
using Cs3GDemo;
namespace velvaBex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Sets the display style of buttons and split buttons on toolStrip4, then of plain buttons
        /// only on the other form's toolStrip1. Types are compared exactly with GetType(), so an
        /// item whose class derives from ToolStripButton is skipped. An error on one item of
        /// toolStrip4 is caught and printed, and the loop moves on to the next item. An error in
        /// the second loop has no inner catch, so it ends that loop and the outer catch discards
        /// it.
        /// </summary>
        public void toolbotton(ToolStripItemDisplayStyle displayStyle)
        {
            try
            {
                // Both variables only hold the current cast item and are reused in both loops;
                // nothing is read from them after the loops.
                ToolStripButton button = null;
                ToolStripSplitButton splitButton = null;
                for (int i = 0; i < toolStrip4.Items.Count; i++)
                {
                    try
                    {
                        // Prints the runtime type name of every item to the console, including
                        // items whose style is left unchanged.
                        Console.WriteLine(toolStrip4.Items[i].GetType().ToString());
                        if (toolStrip4.Items[i].GetType() == typeof(ToolStripButton))
                        {
                            button = (ToolStripButton)toolStrip4.Items[i];
                            button.DisplayStyle = displayStyle;
                        }
                        else if (toolStrip4.Items[i].GetType() == typeof(ToolStripSplitButton))
                        {
                            splitButton = (ToolStripSplitButton)toolStrip4.Items[i];
                            splitButton.DisplayStyle = displayStyle;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                // FormPosition.getForm() is called again for the count and for every item access.
                // Split buttons on this strip keep their style, because only exact ToolStripButton
                // items are changed.
                for (int j = 0; j < FormPosition.getForm().toolStrip1.Items.Count; j++)
                {
                    if (FormPosition.getForm().toolStrip1.Items[j].GetType() == typeof(ToolStripButton))
                    {
                        button = (ToolStripButton)FormPosition.getForm().toolStrip1.Items[j];
                        button.DisplayStyle = displayStyle;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each of the three menu handlers passes one style to toolbotton: image only, text only,
        /// or image and text.
        /// </summary>
        private void 显示图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolbotton(ToolStripItemDisplayStyle.Image);
        }

        private void 显示文字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolbotton(ToolStripItemDisplayStyle.Text);
        }

        private void 图片加文字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolbotton(ToolStripItemDisplayStyle.ImageAndText);
        }

        private void toolStripButton3_ButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shown fires once, on the form's first display. publicVar.loadForm becomes true only
        /// after readThread() returns, so the flag stays false if that call throws.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            readMsg.getForm().readThread();
            publicVar.loadForm = true;
        }

        private void 区域管理ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            velvaBex.Forms.FormNewAreaEdit form = new velvaBex.Forms.FormNewAreaEdit();
            form.Show();
        }

        private void 终端参数设置ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Goes through getForm() rather than this instance, unlike handlers such as the one
            // calling Xianlu below. The two paths reach the same object only if getForm() returns
            // this form.
            getForm().Gprs_Set(true);
        }

        private void 车辆监听ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getForm().Tel_listen(true);
        }

        private void 线路设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the other one-line handlers here, it passes true, and what that flag selects is
            // decided inside the called method.
            Xianlu(true);
        }

        private void 区域设置ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetArea(true);
        }

        private void 拍照ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getPhone(true);
        }

        private void 录音ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            getVoide(true);
        }

        private void 临时区域查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            find_Time_Postion_map();
        }

        private void 车加锁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lockOn(true);
        }

        private void 车解锁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lockOff(true);
        }

        private void formEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QandA(true);
        }

        private void 事件项设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EventSet(true);
        }

        private void 存储多媒体数据检索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MediaSet(true);
        }

        private void 打开3GToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cs3GDemo.Form3G form = new Cs3GDemo.Form3G();
            // The vehicle code comes from getTvCarcode() and is written into the new form's text
            // box before the form is shown.
            form.txtVehCode.Text = getTvCarcode();
            form.Show();
        }

        private void 存储多媒体数据上传命令ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MediaUp(true);
        }

        private void 信息点播菜单设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageSet(true);
        }

        private void toolStripButton32_Click(object sender, EventArgs e)
        {
            // Toggles between collapsed, where the panel is as tall as toolStrip4, and expanded,
            // 100 pixels shorter than panel2. For example, with panel2 at 600 pixels the panel
            // becomes 500. A height matching neither state counts as expanded, so the first click
            // collapses it.
            if (panelRight1.Height == toolStrip4.Height)
            {
                panelRight1.Height = panel2.Height - 100;
            }
            else
            {
                panelRight1.Height = toolStrip4.Height;
            }
        }

        private void toolStripButton31_Click(object sender, EventArgs e)
        {
            // Flips the shared flag first and then sets the button caption for the new state, so
            // the caption always follows the flag's latest value.
            publicVar.msgboxShow = !publicVar.msgboxShow;
            if (publicVar.msgboxShow)
            {
                toolStripButton31.Text = "显示信息框";
            }
            else
            {
                toolStripButton31.Text = "隐藏信息框";
            }
        }

        private void 终端控制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OperationSet(true);
        }

        private void 行驶记录数据采集命令ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JLYSet(true);
        }

        private void 本地图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPicBrowse form = new FormPicBrowse();
            form.Show();
        }

        private void 服务器图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getForm().showHistoryPic_Sql();
        }

        private void 车辆维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.信息管理.FormVeh form = new velvaBex.信息管理.FormVeh();
            form.Show();
        }

        private void 车辆自动拍照ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.Forms.FormAotoPhoto form = new velvaBex.Forms.FormAotoPhoto();
            form.Show();
        }

        private void 区域滞留ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.Forms.FormAreaStop form = new velvaBex.Forms.FormAreaStop();
            form.Show();
        }

        private void 图片接收框ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // panelRight1 on the form from getForm() is given panel2's new visibility, so the two
            // panels are shown or hidden together.
            panel2.Visible = !panel2.Visible;
            getForm().panelRight1.Visible = panel2.Visible;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Clicking the picture hides it; nothing in this handler shows it again.
            pictureBox2.Visible = false;
        }

        private void 终端设备管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An exception while constructing or showing the form is shown with its message.
            try
            {
                velvaBex.信息管理.FormVehcileFull form = new velvaBex.信息管理.FormVehcileFull();
                form.Show();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolStripButton28_Click(object sender, EventArgs e)
        {
            // Reuses another menu item's handler, passing on the same sender and event arguments.
            图标设置ToolStripMenuItem_Click(sender, e);
        }

        private void 更新说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is built from the application's startup directory. Any failure to open
                // the help file is swallowed, so the click then does nothing.
                string helpFile = Application.StartupPath + "\\帮助 \\更新说明.doc";
                string helpTopic = "更新说明.doc::/xtdl.html";
                Help.ShowHelp(this, helpFile, helpTopic);
            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            // Selects numbered map tool 501 with a cross cursor. There is no try block, so an
            // exception here is not handled in this method.
            map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)501;
            map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miCrossCursor;
        }

        private void toolStripStatusLabe_ToCar_Online_DoubleClick(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabe_ToCar_Online_Click(object sender, EventArgs e)
        {
            // Clicking the online-count status label opens a new onLineMsgFrom window each time.
            velvaBex.查询统计.onLineMsgFrom form = new velvaBex.查询统计.onLineMsgFrom();
            form.Show();
        }

        private void 车辆上线率统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.查询统计.OnlineTjForm form = new velvaBex.查询统计.OnlineTjForm();
            // The title is set after construction and before Show, so it replaces any title the
            // form's constructor set.
            form.Text = "车辆上线率统计";
            form.Show();
        }

        private void 终端返回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gprs_Find(true);
        }

        private void 数据库存储ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.查询统计.CarSet form = new velvaBex.查询统计.CarSet();
            form.Text = "终端查询设置-数据库查询";
            form.Show();
        }

        private void 分道路限速监控管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.交通部.FormDaolu form = new velvaBex.交通部.FormDaolu();
            form.Show();
        }

        private void 注销车辆管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same form class as the device-management handler above but gives it a
            // different title, without that handler's try/catch.
            velvaBex.信息管理.FormVehcileFull form = new velvaBex.信息管理.FormVehcileFull();
            form.Text = "注销车辆管理";
            form.Show();
        }

        private void 短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendSms(true);
        }

        private void 电话ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getForm().Tel_listen(true);
        }

        private void 司机信息管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.信息管理.FormDriverFull form = new velvaBex.信息管理.FormDriverFull();
            form.Show();
        }

        private void 平台路线报警ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.交通部.FormXLsend form = new velvaBex.交通部.FormXLsend();
            form.Show();
        }

        private void 接触平台ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This and the next handler open the same class as the preceding handler, differing
            // only in the window title they set.
            velvaBex.交通部.FormXLsend form = new velvaBex.交通部.FormXLsend();
            form.Text = "删除平台线路报警设置";
            form.Show();
        }

        private void 设置平台区域报警ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.交通部.FormSysArea_Send form = new velvaBex.交通部.FormSysArea_Send();
            form.Show();
        }

        private void 接触平台区域报警ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            velvaBex.交通部.FormSysArea_Send form = new velvaBex.交通部.FormSysArea_Send();
            form.Text = "删除平台区域报警设置";
            form.Show();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            groupBox1.Visible = !groupBox1.Visible;
        }

        private void 矩形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MessageBox.Show is modal, so the map tool is switched only after the user closes the
            // hint.
            MessageBox.Show("在地图上按住鼠标左键，移动鼠标，即可画出矩形区域！");
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)102;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miCrossCursor;
            }
            catch
            {
            }
        }

        private void 圆形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler and the map-tool handlers after it each assign one numbered tool
                // and a cursor. Any exception, for example from map.getFrom() or the map control,
                // is caught and ignored, so the click then does nothing.
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)103;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 多边形区域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)104;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miCrossCursor;
            }
            catch
            {
            }
        }

        private void 矩形区域ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)702;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 圆形区域ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)703;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 多边形区域ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)704;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 终端线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)101;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 系统线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)701;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 矩形查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)502;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 圆形查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)503;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 多边形查车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)504;
                map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miArrowCursor;
            }
            catch
            {
            }
        }

        private void 单个清楚ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same tool switch as the handlers above but without a try block, so an exception is
            // not handled in this method.
            map.getFrom().mapMain.CurrentTool = (MapXLib.ToolConstants)203;
            map.getFrom().mapMain.MousePointer = MapXLib.CursorConstants.miCrossCursor;
        }

        private void 全部清楚ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The layer named templayer is looked up once to get its feature collection, and
                // looked up again by name for each deletion.
                MapXLib.Features features = map.getFrom().mapMain.Layers.Item("templayer").AllFeatures();
                // The loop runs from 1 to Count, checking features.Count again before each pass;
                // any exception ends the loop and is ignored.
                for (int i = 1; i <= features.Count; i++)
                {
                    map.getFrom().mapMain.Layers.Item("templayer").DeleteFeature(features.Item(i));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the visible map area to a bitmap file. Cancelling the dialog exports nothing, and
        /// an error during the capture or the write is shown with its message.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = "";
                saveFileDialog1.DefaultExt = "bmp";
                saveFileDialog1.Filter = "bmp files (*.bmp)|*.bmp";
                saveFileDialog1.Title = "导出地图为...";
                // A cancelled dialog or an empty file name ends the method before anything is captured.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
                {
                    fileName = saveFileDialog1.FileName;
                }
                else
                {
                    return;
                }
                // Repaints the form after the save dialog closes, so the area the dialog covered
                // is redrawn before screen pixels are copied.
                this.Refresh();
                // Passes the map control's top-left corner in screen coordinates, a zero
                // destination point, a rectangle from the control's Location and Size, and the
                // chosen file name.
                ScreenShot.CaptureImage(map.getFrom().mapMain.PointToScreen(Point.Empty), Point.Empty, new Rectangle(map.getFrom().mapMain.Location, map.getFrom().mapMain.Size), fileName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The error handler is attached each time a document finishes loading, so script errors of
        /// the newly loaded page reach Window_Error.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ((WebBrowser)sender).Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
        }

        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error as handled stops the browser control from showing its own
            // script-error dialog.
            e.Handled = true;
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            velvaBex.Forms.FormShowText form = new velvaBex.Forms.FormShowText();
            form.Show();
        }

        private void 检测新版本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The updater is expected in the application's startup directory. If it is missing
                // or fails to start, the exception message is shown.
                string updater = System.IO.Path.Combine(Application.StartupPath, "updateGps.exe");
                System.Diagnostics.Process.Start(updater);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void 终端设备管理ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // A new FormDeviceFull instance is opened on every click.
            velvaBex.信息管理.FormDeviceFull form = new velvaBex.信息管理.FormDeviceFull();
            form.Show();
        }

        private void panelbiaoti_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Being static, this flag has one value shared by all FormMain instances.
        /// </summary>
        private static Boolean flga = false;
        #region 在地图上创建信息点
        /// <summary>
        /// A delegate whose latitude, longitude and info text are all passed as strings; any
        /// numeric parsing is left to the method bound to it.
        /// </summary>
        private delegate void dgCreateInfo(string lat, string lon, string info);
        #endregion

        #region GMap.
        /// <summary>
        /// Same string-based shape as the previous delegate, extended with vehicle number, icon,
        /// speed, status and time, all as strings.
        /// </summary>
        private delegate void dgCreateInfoGMap(string lat, string lon, string vehno, string icon, string speed, string status, string time);
        #endregion

        #region  绘制线段
        /// <summary>
        /// Takes the start and end coordinates of a segment, a label and a line colour, each as a
        /// string.
        /// </summary>
        private delegate void dgCreateLine(string olat, string olon, string nlat, string nlon, string info, string lineColor);
        #endregion
    }
}
