/*
 * Holds the application's shared state as static fields: settings, map and icon options, the
 * database helper, the logged-in user, and live runtime data. Fields whose names appear in
 * iniFile's settings table are overwritten from the config file at startup. Each such name must
 * therefore match an ini key exactly, and its type must accept the text form of the value. The
 * initializers supply the defaults kept when a key is missing or empty.
 */
using System;
using System.Collections;
using System.Data;

namespace velvaBex
{
    /// <summary>
    /// 全局共享的状态与设置。设置项由 iniFile.Appinit 从 conf\cfg.ini 读入。
    /// </summary>
    class publicVar
    {
        public enum ActionCommand { defaultCommand, lookInfomation }
        public static ActionCommand addAction = ActionCommand.defaultCommand;

        //设置
        public static iniFile ini = new iniFile();
        public static string IIP = "127.0.0.1";
        public static string PORT = "10001";
        public static string edition = "";
        public static string sqlname = "";
        public static string sqluser = "";
        public static string sqlpsd = "";
        public static string cxName = "";
        public static string cxBbCode = "";
        public static string gWebUrl = "about:blank";
        public static string gpsClientName = "";
        public static string mediaServerIp = "127.0.0.1";
        public static string mediaServerPort = "";
        public static string picSavePath = "";
        public static string sondSavePath = "";
        /// <summary>
        /// These three are not in iniFile's settings table, so Appinit does not load them.
        /// </summary>
        public static string onlineVersionUrl = "";
        public static string onlineUpdateFile = "";
        public static string newVersionNum = "";
        public static string ShowAdmin = "";
        /// <summary>
        /// These bool settings are filled through Convert.ChangeType, so their ini values must read
        /// true or false.
        /// </summary>
        public static bool anyang = false;
        public static bool isyutong = false;
        public static bool menu = false;
        public static bool updateMenu = false;
        //地图
        public static string mapgst = "";
        public static bool mapxhlp = false;
        public static double maxZoom = 2000;
        /// <summary>
        /// Enum setting: its ini value must be the name of a MapUnitConstants member.
        /// </summary>
        public static MapXLib.MapUnitConstants fUnit = MapXLib.MapUnitConstants.miUnitKilometer;
        /// <summary>
        /// Only msj, mdqj, mxj, xjl and xxd are listed in the settings table; the other ints here
        /// are not loaded by Appinit and start at 0.
        /// </summary>
        public static int msj, mdqj, mxj, gs, gd, sd, dl, dl1, dl2, dl3, gl, xjl, xxd;
        public static string areaLayName = "";
        public static string carbmp = "";
        public static string caralarmbmp = "";
        public static string carStopbmp = "";
        public static string pointBmp = "";
        /// <summary>
        /// icosize, labelsize, labelvisible and txtcolor are passed to CreatSymbol when readMsg
        /// draws a car on the tracking map.
        /// </summary>
        public static int icosize = 24;
        public static int labelsize = 9;
        public static bool labelvisible = true;
        public static string txtcolor = "Black";

        //数据库
        public static mySQL mySql = new mySQL();
        public static bool connflag = false;
        /// <summary>
        /// readMsg looks up cars here by sim and reads the carcode, showcarcode, unitname, vehColor
        /// and CARTYPE columns.
        /// </summary>
        public static DataTable Table;
        public static DataTable TWeizhi;
        public static DataTable dt_carstate = new DataTable();
        public static string[] paramsg = new string[256];

        //登录用户
        public static string loginname = "";
        public static string userid = "";
        public static string loginTime = "";
        public static string quanxian = "";
        public static string userQuanxin = "";
        public static string qydm = "";
        public static string unitname = "";
        public static DateTime endtime;
        public static bool timeflag = true;
        public static bool online = false;
        public static string pcip = "";

        //运行状态
        public static bool loadForm = false;
        public static bool MapShown = false;
        public static bool mapmove = false;
        public static bool map_to_lock = false;
        public static bool msgboxShow = true;
        public static bool isZhongji = true;
        public static string googlemapMove = "0";
        /// <summary>
        /// Latest ReceiveMsg per carcode; ReceiveInfosim holds the same objects keyed by sim.
        /// </summary>
        public static Hashtable ReceiveInfo = new Hashtable();
        public static Hashtable ReceiveInfosim = new Hashtable();
        /// <summary>
        /// Supervision requests keyed by their ID, so a request with a repeated ID replaces the
        /// earlier entry.
        /// </summary>
        public static Hashtable alarmSV = new Hashtable();
        /// <summary>
        /// The photo being assembled for each sim; picList2 keeps that photo's header fields under
        /// the same sim.
        /// </summary>
        public static Hashtable picList = new Hashtable();
        public static Hashtable picList2 = new Hashtable();
        public static ArrayList menuInfo = new ArrayList();
        public static ArrayList treenodeInfo = new ArrayList();
        public static string carcount = "0";
        public static string showCarstr = "";
        public static string jkcarlist = "";
        /// <summary>
        /// Comma-separated sims shown on the tracking map. readMsg.show wraps both the list and the
        /// sim in commas, so a sim matches only a whole entry.
        /// </summary>
        public static string jksimlist = "";
        public static string jdsimlist = "";
        public static string _xqCode = "";
        public static string _xqName = "";
        public static string CAreaCode = "";
        public static string CAreaName = "";
        public static string chooseDevice = "";
    }
}
