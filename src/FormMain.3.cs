/*
 * Partial main form holding the per-vehicle menu actions, the web-map drawing helpers, the startup
 * sequence, and the toolbar, menu and closing handlers. Most vehicle actions share one pattern:
 * the flag picks the selection source (the tree through getTvSim/getTvCarcode when true, the list
 * view through getlistViewSim/getlistViewCarcode when false), an empty SIM string stops with an
 * information box, and otherwise a dialog is opened with the car code and SIM. The map helpers
 * pass coordinates through getLatLon, which may correct them through an HTTP service, and then
 * call JavaScript functions in the page hosted by webBrowser1. FormMain_Load must run first,
 * because it builds the socket, menus, vehicle table and map state that the other handlers rely
 * on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Net;
using AxMapXLib;
using FindLivAndTv;
using System.IO.Ports;
using velvaBex.交通部;
using System.Drawing.Imaging;
using System.Drawing;

namespace velvaBex
{ 
	public partial class FormMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// The result is a modal FormMedia whose title carries the car code. Any exception from
        /// building or showing the dialog is swallowed, so a failure just means no window appears.
        /// </summary>
        public void MediaUp(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            // An empty sim means nothing is selected in the chosen source. The same check and
            // message return in every selection-based handler below.
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            try
            {
                velvaBex.交通部.FormMedia ccc = new velvaBex.交通部.FormMedia(idd, sim);
                ccc.Text = "存储多媒体数据上传命令[" + idd + "]";
                ccc.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Uses the same selection steps as MediaUp but opens FormEvent modally.
        /// </summary>
        public void MessageSet(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            try
            {
                velvaBex.交通部.FormEvent ccc = new velvaBex.交通部.FormEvent(idd, sim);
                ccc.Text = "信息点播菜单设置[" + idd + "]";
                ccc.ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Opens FormOperation with Show, not ShowDialog, so the main form stays usable while it is
        /// open. OperationSet opens the same form modally under a different title.
        /// </summary>
        public void JLYSet(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            try
            {
                velvaBex.Forms.FormOperation send = new velvaBex.Forms.FormOperation(idd, sim);
                send.Text = "行驶记录数据采集";
                send.Show();
            }
            catch { }
        }
        /// <summary>
        /// Opens FormOperation modally, with the car code in its title.
        /// </summary>
        public void OperationSet(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            try
            {
                velvaBex.Forms.FormOperation send = new velvaBex.Forms.FormOperation(idd, sim);
                send.Text = "远程终端控制|车辆" + idd;
                send.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Has no try/catch, so an exception from FormSysArea_Send reaches the caller.
        /// </summary>
        public void SysArea(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            velvaBex.交通部.FormSysArea_Send areaForm = new velvaBex.交通部.FormSysArea_Send(idd , sim);
            areaForm.ShowDialog();
        }
        /// <summary>
        /// Appends the car code to whatever title FormXLsend sets for itself.
        /// </summary>
        public void SysXianlu(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            velvaBex.交通部.FormXLsend xlform = new velvaBex.交通部.FormXLsend(idd, sim);
            xlform.Text = xlform.Text + "|车辆" + idd;
            xlform.ShowDialog();
        }

        /// <summary>
        /// Opens the same FormSysArea_Send dialog as SysArea. Only the title, set through the
        /// object initializer, is different.
        /// </summary>
        public void jieChusysArea(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            new velvaBex.交通部.FormSysArea_Send(idd, sim) { Text = "删除平台区域报警设置|车辆" + idd }.ShowDialog();
        }

        /// <summary>
        /// Opens the same FormXLsend dialog as SysXianlu, under a different title.
        /// </summary>
        public void jiechuSysXianlu(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            new velvaBex.交通部.FormXLsend(idd, sim) { Text = "删除平台线路报警设置|车辆" + idd }.ShowDialog();
        }

        /// <summary>
        /// Opens FormDataDown modally, with the car code in its title.
        /// </summary>
        public void BM24(bool flag)
        {
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            new velvaBex.交通部.FormDataDown(idd, sim) { Text = "数据下行透传[" + idd + "]" }.ShowDialog();
        }
        //获取服务器硬件运行状态
        public void BM25(bool flag)
        {
            // Unlike the handlers above, this sends a text command over the shared socket instead
            // of opening a dialog. It has no early return, so the work sits in the else branch.
            string sim = "";
            string idd = "";
            if (flag)
            {
                sim = getTvSim();
                idd = getTvCarcode();
            }
            else
            {
                sim = getlistViewSim();
                idd = getlistViewCarcode();
            }
            if (sim.Length < 1)
            {
                System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作" , "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                string sd = "*HQ,sim,BM25,1,#";
                // sim may be a comma-separated list, and each entry gets its own command. For
                // example, "111,222" sends "*HQ,111,BM25,1,#" and then "*HQ,222,BM25,1,#".
                string[] smm = sim.Split(',');
                for (int m = 0; m < smm.Length; m++)
                {
                    // A failed send for one SIM is swallowed, so the loop still reaches the
                    // remaining entries.
                    try
                    {
                        string s = "";
                        s += "*HQ," + smm[m].ToString() + ",BM25,1,#";
                        userSock.getUserSock().mysendb(s);
                    }
                    catch { }
                }
                // One log entry naming idd is written after the loop, whatever happened to the
                // individual sends.
                UserFun.insertlog("获得服务器运行硬件信息命令|操作车辆：" + idd);
            }
        }
		/// <summary>
		/// Opens FormTelBook modally for the selected vehicle, after the usual empty-selection
		/// check.
		/// </summary>
		public void telBook(bool flag)
		{
			string sim = "";
			string idd = "";
			if(flag){
				sim = getTvSim();
				idd = getTvCarcode();
			}else{
				sim = getlistViewSim();
                idd = getlistViewCarcode();
			}
			if(sim.Length<1){
				System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作"  , "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return ;
			}
			   	new velvaBex.交通部.FormTelBook(idd, sim) {Text = "设置电话本 [" + idd + "]" }.ShowDialog();
		}
		/// <summary>
		/// Opens FormjtbUp modally for the selected vehicle, after the usual empty-selection check.
		/// </summary>
		public void zhengfulink(bool flag)
		{	
			string sim = "";
			string idd = "";
			if(flag){
				sim = getTvSim();
				idd = getTvCarcode();
			}else{
				sim = getlistViewSim();
                idd = getlistViewCarcode();
			}
			if(sim.Length<1){
				System.Windows.Forms.MessageBox.Show("你没有选择车辆,请从左侧列表或者下列车辆列表中选择车辆进行操作"  , "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return ;
			}
			   	new velvaBex.交通部.FormjtbUp(idd, sim) {Text = "与政府平台的连接 [" + idd + "]" }.ShowDialog();
		}
		/// <summary>
		/// Only the value "C" in publicVar.ShowAdmin changes anything: it hides and disables a
		/// fixed set of menu items. Any other value leaves the menus as they are.
		/// </summary>
		public void ShowAdmin()
		{
			try{
			switch(publicVar.ShowAdmin)
			{
				case "C":
					toolStripMenuitem(formEventToolStripMenuItem,false);
					toolStripMenuitem(事件项设置ToolStripMenuItem,false);
					toolStripMenuitem(信息点播菜单设置ToolStripMenuItem,false);
					toolStripMenuitem(存储多媒体数据检索ToolStripMenuItem,false);
					toolStripMenuitem(存储多媒体数据上传命令ToolStripMenuItem,false);
					toolStripMenuitem(行驶记录数据采集命令ToolStripMenuItem,false);
					toolStripMenuitem(终端控制ToolStripMenuItem,false);
					toolStripMenuitem(车辆控制ToolStripMenuItem,false);
					toolStripMenuitem(录音ToolStripMenuItem1,false);
					toolStripMenuitem(车辆控制ToolStripMenuItem,false);
					toolStripMenuitem(录音ToolStripMenuItem1,false);
					break;
			}
			}
			catch{}
		}
		/// <summary>
		/// Sets Visible and Enabled to the same flag, so an item is either shown and usable or
		/// hidden and disabled.
		/// </summary>
		public void toolStripMenuitem(ToolStripMenuItem tms, bool flag)
		{
			try{
				tms.Visible = flag;
				tms.Enabled = flag; }
			catch{}
		}
		/// <summary>
		/// Shows the frmSeachMap singleton below the top bars and beside the left panel. Its Top is
		/// the sum of the panelRight, panelbiaoti, menuStrip1 and toolStrip4 heights; for example,
		/// 30+40+24+25 gives 119. Its Left equals panelLeft's width.
		/// </summary>
		public void find_Time_Postion_map()
		{
			try{
				//依图查
                frmSeachMap.getForm().Show();
                frmSeachMap.getForm().TopLevel = true;
                frmSeachMap.getForm().Top = panelRight.Height + panelbiaoti.Height + menuStrip1.Height + toolStrip4.Height ;
                frmSeachMap.getForm().Left = panelLeft.Width;
			}catch{}
		}
        /// <summary>
        /// Returns "lat,lon" text. Only when the page script reports the map type "地图" does it ask
        /// the HTTP service and return the trimmed reply. In every other case, including any
        /// request failure, it returns the inputs joined by a comma: ("30.1","120.2") gives
        /// "30.1,120.2". The InvokeScript call is outside the try, so a script error reaches the
        /// caller; every caller here wraps getLatLon in its own try.
        /// </summary>
        private string getLatLon(string lat, string lon)
        {
            string mapType = webBrowser1.Document.InvokeScript("getCurrentMapType").ToString();
            if (mapType.Equals("地图"))
            {
                try
                {
                    // Callers split the reply on a comma, taking index 0 as lat and index 1 as
                    // lon. The service body is therefore expected in that same form.
                    string url = "http://203.0.113.10/MobileMap/softService.ashx?queryType=googleCorrection&lat=" + lat + "&lon=" + lon;
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                    request.Method = "GET";
                    using (WebResponse response = request.GetResponse())
                    {
                        Stream sm = response.GetResponseStream();
                        StreamReader sw = new StreamReader(sm);
                        string str = sw.ReadToEnd();
                        sw.Close();
                        response.Close();
                        return str.Trim();
                    }
                }
                catch
                {
                    return lat + "," + lon;
                }
            }
            else
            {
                return lat + "," + lon;
            }
        }
        /// <summary>
        /// If the reply has no comma, index 1 throws before either variable is reassigned, so lat
        /// and lon reach createInfo unchanged. The seven values go to the script in parameter
        /// order.
        /// </summary>
        public void CreateInfoGMap(string lat, string lon, string vehno, string icon, string speed, string status, string time)
        {
            try
            {
                string point = getLatLon(lat, lon);
                lon = point.Split(',')[1];
                lat = point.Split(',')[0];
            }
            catch
            {
            }
            webBrowser1.Document.InvokeScript("createInfo", new String[] { lat, lon, vehno, icon, speed, status, time });
        }
        /// <summary>
        /// The body matches the seven-argument CreateInfoGMap.
        /// </summary>
        public void CreateInfoGMapThead(string lat, string lon, string vehno, string icon, string speed, string status, string time)
        {
            try
            {
                string point = getLatLon(lat, lon);
                lon = point.Split(',')[1];
                lat = point.Split(',')[0];
            }
            catch
            {
            }
            webBrowser1.Document.InvokeScript("createInfo", new String[] { lat, lon, vehno, icon, speed, status, time });
        }
        /// <summary>
        /// Only the start point goes through getLatLon. nlat and nlon go to CreateLineAndPoint as
        /// given, followed by lineColor, info and the fixed icon "car.png".
        /// </summary>
        public void CreateLineGMap( string olat,string olon,string nlat,string nlon,string info,string lineColor)
        {
            try
            {
                string point = getLatLon(olat, olon);
                olon = point.Split(',')[1];
                olat = point.Split(',')[0];
            }
            catch { }
            webBrowser1.Document.InvokeScript("CreateLineAndPoint", new String[] {  olat,olon ,nlat,nlon ,lineColor ,info ,"car.png"});
        }
        /// <summary>
        /// This three-value overload also wraps the script call, so a page error is swallowed as
        /// well. The page receives four values, ending with the icon "car.png".
        /// </summary>
        public void CreateInfoGMap(string lat, string lon, string info)
        {
            string point="";
            try
            {
                try
                {
                    point = getLatLon(lat, lon);
                    lon = point.Split(',')[1];
                    lat = point.Split(',')[0];
                }
                catch { }
                webBrowser1.Document.InvokeScript("createInfo", new String[] { lat, lon, info, "car.png" });
            }
            catch {
            }
        }
        
        /// <summary>
        /// Same as the seven-argument CreateInfoGMap, with num appended as its decimal text as an
        /// eighth script argument.
        /// </summary>
        public void CreateInfoGMap_YD(string lat, string lon, string vehno, string icon, string speed, string status, string time,int num)
        {
            try
            {
                string point = getLatLon(lat, lon);
                lon = point.Split(',')[1];
                lat = point.Split(',')[0];
            }
            catch
            {}
            webBrowser1.Document.InvokeScript("createInfo", new String[] { lat, lon, vehno, icon, speed, status, time,num.ToString() });
        }
        /// <summary>
        /// Passes the direction and movement values as the eighth and ninth script arguments. The
        /// script call has its own try, so a page error is ignored.
        /// </summary>
        public void CreateInfoGMap_YD(string lat, string lon, string vehno, string icon, string speed, string status, string time, string direct,string move)
        {
            try
            {
                string point = getLatLon(lat, lon);
                lon = point.Split(',')[1];
                lat = point.Split(',')[0];
            }
            catch
            { }
            try
            {
                webBrowser1.Document.InvokeScript("createInfo", new String[] { lat, lon, vehno, icon, speed, status, time, direct, move });
            }
            catch
            { }
        }
        
		public void ShowOrder(string p)
		{
			
		}

		/// <summary>
		/// Makes text for use between single quotes in the SQL below. Null gives an empty string,
		/// and each ' is doubled, so a'b becomes a''b.
		/// </summary>
		private static string SqlText(object value)
		{
			if(value == null)
				return "";
			return value.ToString().Replace("'", "''");
		}
		
		/// <summary>
		/// Startup sequence, in order: init and map setup, socket creation (a failure exits), the
		/// modal Form1, role-based menus, the vehicle table, window layout, parameter names, status
		/// labels and socket reading. Then the splash closes, and the code sets tab drawing, map
		/// label zoom, the log entry and the marquee text.
		/// </summary>
		private void FormMain_Load(object sender , System.EventArgs e)
		{
			ini.Appinit();
			toolbotton(ToolStripItemDisplayStyle.Image);
			publicVar.TWeizhi = publicVar.mySql.CreatDT();
            if (publicVar.updateMenu) upateMenuAdmin();
			addMap();
            addjkMap();// 监控地图
			try
			{
				// If assigning the geoset fails, the message goes to the console and the map title
				// is cleared, and loading goes on.
				map.getFrom().mapMain.Geoset = publicVar.mapgst;
			}
			catch(Exception eee){Console.WriteLine("加载地图:" + eee.Message);map.getFrom().mapMain.TitleText ="";}
            try
            {
                // Touches the shared socket before anything uses it. A SocketException shows the
                // message, calls Application.Exit and returns, so nothing below runs.
                userSock.getUserSock();
                
            }
            catch (System.Net.Sockets.SocketException eee)
            {
                System.Windows.Forms.MessageBox.Show(eee.Message + "\n此错误是网络故障与本程序功能无关，程序将终止！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            try
            {
                // Form1 is modal and topmost over this form, so loading waits until it is closed.
                // Its exceptions are only written to the console.
                Form1 ccc = new Form1();
                ccc.TopMost = true;
                ccc.ShowDialog(this);
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
			// The role string in publicVar.quanxian selects the menu setup: "管理员" gets
			// initMenuAdmin and any other value gets initMenu.
			if (publicVar.quanxian.Equals("管理员")) initMenuAdmin(); else initMenu();
			// The splash stays up through vehicle loading and map preparation. It is closed and
			// disposed only after socket reading has started.
			FormStart forst = new FormStart();
			forst.note.Text = "正在初始化网络……";
			forst.Show();
			
			//初始化车辆
			string s = "select * from tcars t,tuserscars  b where t.carcode=b.carcode and b.userid='" + SqlText(publicVar.loginname) + "' and (isdel<>'是' or isdel is null ) order by t.carcode";
            // With publicVar.anyang set, the isdel condition is dropped, so the user's vehicles
            // load whatever their isdel value is.
            if (publicVar.anyang)
            {
                s = "select * from tcars t,tuserscars  b where t.carcode=b.carcode and b.userid='" + SqlText(publicVar.loginname) + "'  order by t.carcode";
            }
			// The user's vehicles are stored in publicVar.Table just before addFcar and
			// addnewposition run.
			publicVar.Table = publicVar.mySql.GetDataTable(s , "aa");
			addFcar();
            addnewposition();
			
			this.Text = publicVar.cxName;
            RunLab1.Text = publicVar.cxName + " 完全符合交通部行业标准！";
            publicVar.pcip = UserFun.getLocalIP();
			forst.note.Text = "正在加载地图……";
            // Refresh repaints the splash so the new note shows while loading continues on the UI
            // thread.
            forst.Refresh();
			
            // Empty save paths default to the pic and sound folders under the startup directory.
            // They are written back to the ini file, so later runs find them set.
            if(publicVar.picSavePath.Length<1){
                publicVar.picSavePath = Application.StartupPath + "\\pic";
                publicVar.ini.WriteInivalue("拍摄图片", "picSavePath", publicVar.picSavePath);
            }
            if (publicVar.sondSavePath.Length < 1)
            {
                publicVar.sondSavePath = Application.StartupPath + "\\sound";
                publicVar.ini.WriteInivalue("音视频", "sondSavePath", publicVar.sondSavePath);
            }
            this.Left = 0;
            this.Top = 0;
            // Places the form at the origin, sized to the working area of the first entry in
            // Screen.AllScreens.
            this.Height = Screen.AllScreens[0].WorkingArea.Height;
            this.Width = Screen.AllScreens[0].WorkingArea.Width;
            tabControl1.Dock = DockStyle.Fill;
            
			try{
			 // Each paraid loses its first character, and the rest is parsed as the paramsg index;
			 // for example, "P12" stores paraname at paramsg[12]. A non-numeric id or an index out
			 // of range ends the loop in the empty catch, and rows already stored are kept.
			 DataTable pparamsg = publicVar.mySql.GetDataTable("select * from paramsg", "a");
				if(pparamsg != null)
					for(int i = 0; i < pparamsg.Rows.Count;i ++ )
					{
                            string id = pparamsg.Rows[i]["paraid"].ToString().Trim();
                            publicVar.paramsg[Int32.Parse(id.Substring(1))] = pparamsg.Rows[i]["paraname"].ToString();
					}
			}catch{}
			
			velvaBex.交通部.FormShowPic.getForm().Show();
			velvaBex.交通部.FormShowPic.getForm().Close();
			
			 AlarmForm.getForm().Show();
			AlarmForm.getForm().Close();
			
			
			
			// Runs after initMenu or initMenuAdmin, so any hiding that ShowAdmin does is applied
			// on top of the built menus.
			ShowAdmin();
			
			toolStripStatusLabel4.Text = "当前操作人员:" + publicVar.loginname;
			toolStripStatusLabel5.Text = "权限:" + publicVar.quanxian  + "|登录时间:" + publicVar.loginTime;
            toolStripStatusLabel10.Text = "所属单位:" + publicVar.unitname ;
			userSock.getUserSock().read();
			
			
			
			
			forst.Close();
			forst.Dispose();
			try{
			 // Repeats the paramsg load after socket reading has started. Entries are written
			 // again by index.
			 DataTable pparamsg = publicVar.mySql.GetDataTable("select * from paramsg", "a");
				if(pparamsg != null)
					for(int i = 0; i < pparamsg.Rows.Count;i ++ )
					{
                         string id=pparamsg.Rows[i]["paraid"].ToString().Trim();
                            publicVar.paramsg[Int32.Parse(id.Substring(1))] = pparamsg.Rows[i]["paraname"].ToString();
					}
			}catch{}
			
		 this.Text = publicVar.cxName;
			
			tabControl1.TabPages.Remove(tabPage2);
			
			try
        	{
	           // Owner drawing with CLOSE_SIZE padding widens each tab. tabControl1_DrawItem
	           // paints the tabs and tabControl1_MouseClick handles clicks on them.
	           tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
	           tabControl1.Padding = new Point(CLOSE_SIZE,CLOSE_SIZE); //调整标签宽度
	           tabControl1.DrawItem +=new DrawItemEventHandler(tabControl1_DrawItem);
	           tabControl1.MouseClick +=new MouseEventHandler(tabControl1_MouseClick);//鼠标点击事件
        	}catch{}

			label3.Text = publicVar.cxBbCode;
			// For map layer Item(1), labels show only between zoom 0 and 5 and the layer between
			// zoom 0 and 200. Any failure here is ignored.
			try
			{
				((MapXLib.CMapXLabelProperties)((MapXLib.CMapXLayer)((MapXLib.CMapXLayers)map.getFrom().mapMain.Layers).Item(1)).LabelProperties).LabelZoomMin = 0;
				((MapXLib.CMapXLabelProperties)((MapXLib.CMapXLayer)((MapXLib.CMapXLayers)map.getFrom().mapMain.Layers).Item(1)).LabelProperties).LabelZoomMax = 5;
				((MapXLib.CMapXLayer)((MapXLib.CMapXLayers)map.getFrom().mapMain.Layers).Item(1)).ZoomMin = 0;
				((MapXLib.CMapXLayer)((MapXLib.CMapXLayers)map.getFrom().mapMain.Layers).Item(1)).ZoomMax = 200;

				
			}catch{}
			
			
			UserFun.insertlog("登录成功！");
			UserFun.getRoadSet();
			
			try{
			// TreeCode is matched as a prefix of publicVar.qydm through LIKE with a trailing %. If
			// GetRowRecord returns no row, a default prompt is shown instead.
			string ss = "Select * from T_show_Text where showFlag=1 and TreeCode like '"+ SqlText(publicVar.qydm)  + "%'";
			DataRow dr = publicVar.mySql.GetRowRecord(ss);
			if(dr != null){
				linkLabel2.Text = dr["showtext"].ToString().Trim(); 
			}else{
				linkLabel2.Text = "设置显示内容";
			}
			}catch{}
			
			// isyutong reveals the title panel and the help and about menu items.
			if(publicVar.isyutong){
				panelbiaoti.Visible = true;
				如何使用ToolStripMenuItem.Visible = true;
			关于ToolStripMenuItem.Visible = true;
			}
		}
		
        private void toolStripButton8_Click(object sender, System.EventArgs e)
        {
        }
        private void toolStripButton18_Click(object sender, System.EventArgs e)
        {
            openMap();
        }
		private void toolStripButton10_Click(object sender, System.EventArgs e)
		{
			miZoomInTool();
		}
		
		private void toolStripButton12_Click(object sender, System.EventArgs e)
		{
			miZoomOutTool();
		}

		private void toolStripButton15_Click(object sender, System.EventArgs e)
		{
			miPanTool();
		}
		
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			lblTime.Text= System.DateTime.Now.ToLongDateString().ToString() + " " + System.DateTime.Now.ToLongTimeString().ToString()+ "  ";
		}
        
		/// <summary>
		/// Both labels scroll left by one three-hundredth of their panel's width per tick; for
		/// example, a 900-pixel panelRight moves RunLab1 3 pixels. Once a label's Left is no longer
		/// above the step, it jumps back to the panel's right edge. With integer division, panels
		/// under 300 pixels give a step of 0, so the label stays where it is until its Left drops
		/// to 0 or below.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			int ps = panelRight.Width/300;
			int pqq;
			if(RunLab1.Left > ps)
				RunLab1.Left = RunLab1.Left - ps;
			else
			{
				RunLab1.Left = panelRight.Width;
				try{ pqq = RunLab1.Text.Length/2; }catch{}
			
			}
            int ps1 = panel3.Width / 300;
            if (linkLabel2.Left > ps1)
                linkLabel2.Left = linkLabel2.Left - ps1;
            else
            {

                linkLabel2.Left = panel3.Width;
                
            }
		}

		private void toolStripButton7_Click(object sender, System.EventArgs e)
		{
			 try
            {

                // This test does not trim, so text that is all spaces passes it but fails the
                // trimmed two-character test below.
                if (toolStriptextfindTreeview.Text.Equals(""))
                {
                    toolStriptextfindTreeview.Focus();
                    return;
                }
                if (toolStriptextfindTreeview.Text.Trim().Length < 2)
                {
                    MessageBox.Show("查询的关键字不能低于2位字符", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                TreeView tv = null;
                tv = frmCar.getForm().tvUserCar;
              
                if (tv == null) return;
                try
                {
                    FindCarNo fc = new FindCarNo(tv, toolStriptextfindTreeview.Text);
                }
                catch
                {
                }
                finally { }

                // After FindCarNo has run over the frmCar tree, NoListChecked is read as a
                // comma-separated string. Empty means nothing was found; otherwise the number of
                // entries is reported, so "A1,B2,C3" gives 3.
                GetCarList gc = new GetCarList(tv);

                int find_num = 0;
                if (gc.NoListChecked.Length < 1)
                {
                    MessageBox.Show("本次操作没有查到条件的车辆", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                string[] ccc = gc.NoListChecked.Split(',');
                MessageBox.Show("本次操作 共查到 " + ccc.Length + "辆符合条件的车辆。", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
             }
            catch { }
        }
		
		private void toolFullForm_Click(object sender, System.EventArgs e)
		{
			FullForm();
		}
		
		private void toolStripButton20_Click(object sender, System.EventArgs e)
		{
			Refresh_Map();
		}

		private void toolStripButton27_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
			// Cancel is set first, so every close attempt is held back, including the Close calls
			// from the toolbar, link and menu. Answering No keeps the form open. Answering Yes
			// hides it, logs, closes the "轨迹回放" and frmtsMsg windows, and ends the process with
			// Environment.Exit(0).
			e.Cancel = true;
			
			if (MessageBox.Show("你确定要退出程序吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.Hide();
				try { UserFun.insertlog("成功退出！"); } catch { }
				try
				{
					// If enumerating the open forms throws, the outer catch exits at once, so the
					// process ends on either path.
					foreach (Form f in Application.OpenForms)
					{
						try{
						if(f.Text=="轨迹回放" || f.Name == "frmtsMsg")
						{
							f.Close();
						}
						}catch{}
					}
				}
				catch { System.Environment.Exit(0); }
				System.Environment.Exit(0);
            }
        }

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Close();
        }
		
		private void 退出系统ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void 车辆分配ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormCaruser frm1 = new FormCaruser();
			frm1.Show();
		}
		private void 图标设置ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			frmCarSetup frm1 = new frmCarSetup();
			frm1.Show();
		}

		private void 密码更改ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			setpsw setpsw1 = new setpsw();
			setpsw1.Show();
		}

		private void 单位信息维护管理ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{ 
			try{
				frmDept ccc = new frmDept();
				ccc.Text = "单位信息维护管理";
				ccc.Show();
			}catch{}
		}

		private void 车辆信息维护ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try{
				velvaBex.信息管理.FormVehcileFull ccc = new velvaBex.信息管理.FormVehcileFull();
				ccc.Show();
			}catch{}
		}

		private void 用户管理ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormQuanxian ccc =  new FormQuanxian();
			ccc.Text = "用户管理";
			ccc.Show();
		}

		private void 终端报警信息查询ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			velvaBex.查询统计.FormAlarm ccc = new velvaBex.查询统计.FormAlarm();
			ccc.Show();
		}

		private void 用户操作日志ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormWorkLog ccc = new FormWorkLog();
			ccc.Show();
		}

		private void 历史拍照查询ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void toolStripButton13_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (webBrowser1.Visible)
                {
                    // When the web map is showing, the button text decides the new state: "固定地图"
                    // sets googlemapMove to "0", and any other text sets "1". The label then
                    // swaps.
                    if (toolStripButton13.Text == "固定地图")
                    {
                        publicVar.googlemapMove = "0";
                        toolStripButton13.Text = "释放地图";
                    }
                    else
                    {
                        publicVar.googlemapMove = "1";
                        toolStripButton13.Text = "固定地图";
                    }
                }
                else
                {
                    // With the MapX map showing, the lock flag is toggled and the button label
                    // follows its new value.
                    publicVar.map_to_lock = !publicVar.map_to_lock;
                    if (publicVar.map_to_lock)
                    {
                        toolStripButton13.Text = "释放地图";
                    }
                    else
                    {
                        toolStripButton13.Text = "固定地图";
                    }
                }
			}
			catch{}
		}
        /// <summary>
        /// 轨迹回放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void toolStripButton21_Click(object sender, System.EventArgs e)
		{
            find_Time_Postion_map();
		}

		private void 从业人员管理ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			velvaBex.交通部.FormCongYeRenYuan ccc = new velvaBex.交通部.FormCongYeRenYuan();
			ccc.Show();
		}

		private void 运输企业管理ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			velvaBex.交通部.FormYunshuqiye ccc = new velvaBex.交通部.FormYunshuqiye();
			ccc.Show();
		}

		private void 终端设置参数查询ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{}

		private void 车辆里程统计ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try{
			velvaBex.查询统计.Formlctj ccc = new velvaBex.查询统计.Formlctj();
			ccc.Show();
		}catch{}
		}

		private void 线路管理ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Xianlu(true);
		}

		private void 月单车日行驶里程油耗统计ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            velvaBex.查询统计.frmyuelcyh ccc = new velvaBex.查询统计.frmyuelcyh();
            ccc.Show();
		}

		private void 各车行驶里程油耗统计ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            velvaBex.查询统计.frmchelcyh ccc = new velvaBex.查询统计.frmchelcyh();
            ccc.Show();
		}

		private void toolStripButton17_Click(object sender, System.EventArgs e)
		{
			try{
			chanageMap();
			}catch{}
		}
		
		public void chanageMap()
		{
			try{
				// Reloads gWebUrl and swaps the two maps. MapX takes the browser's old visibility
				// and the browser then flips, so the two always end in opposite states. Refresh is
				// called only when flga is false.
				webBrowser1.Url = new Uri(publicVar.gWebUrl);
				webBrowser1.ScriptErrorsSuppressed = false;
				if(!flga)
					webBrowser1.Refresh();
				if(webBrowser1.Visible)
				{
					((AxMapXLib.AxMap)map.getFrom().mapMain).Visible = true;
				}
				else
				{
					((AxMapXLib.AxMap)map.getFrom().mapMain).Visible = false;
					// The browser is docked to fill before it becomes visible.
					webBrowser1.Dock = DockStyle.Fill;
				}
				webBrowser1.Visible = !webBrowser1.Visible;
			}catch{}
		}
		
		//左侧列表开关
		private void toolStripButton8_Click_1(object sender, System.EventArgs e)
		{
			// Keeps toolStrip2 visible exactly when the left panel is hidden.
			panelLeft.Visible = !panelLeft.Visible;
			toolStrip2.Visible = !panelLeft.Visible;
		}

		private void 如何使用ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try{
			string filename = Application.StartupPath + "\\帮助 \\GPS系统帮助.doc";
			string keywords ="GPS系统帮助.doc::/xtdl.html";
			// Errors from opening the help file are ignored.
			Help.ShowHelp(this, filename, keywords);
			}catch{}
		}

		private void 关于ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutBox1 ccc = new AboutBox1();
			ccc.Show();
		}

		private void toolStripButton25_Click(object sender, System.EventArgs e)
		{
		}

		private void 工具栏ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The check mark is toggled first, and toolbar visibility then follows the new check
			// state.
			工具栏ToolStripMenuItem.Checked =!工具栏ToolStripMenuItem.Checked;

			if(工具栏ToolStripMenuItem.Checked)
			{
				toolStrip4.Visible = true;
			}
			else
			{
				toolStrip4.Visible = false;
			}
		}

		private void 车辆列表ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern as the toolbar item, applied to the left vehicle panel.
			车辆列表ToolStripMenuItem.Checked =!车辆列表ToolStripMenuItem.Checked;
			
			if(车辆列表ToolStripMenuItem.Checked)
			{
				panelLeft.Visible = true;
			}
			else
			{
				panelLeft.Visible = false;
			}
		}

		private void 位置列表ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern, applied to the bottom position panel.
			位置列表ToolStripMenuItem.Checked =!位置列表ToolStripMenuItem.Checked;
			
			if(位置列表ToolStripMenuItem.Checked)
			{
				panbottom.Visible = true;
			}
			else
			{
				panbottom.Visible = false;
			}
		}
	}
}
