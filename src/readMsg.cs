/*
 * Parses comma-separated gateway lines, keeps the latest position per vehicle, and hands display
 * work to FormMain's thread. readMsg1 handles BS07 replies, BM50 photo packets and BS16
 * supervision requests in their own handlers. For T00 and T22 records from a known sim it updates
 * the shared ReceiveMsg and queues show through BeginInvoke. show resolves a place name, then
 * refreshes the car tree, position list, main map, tracking map and alarm list. Exceptions inside
 * readMsg1 are written to err.txt rather than thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MapxOper;
using velvaBex.Class;
using velvaBex.交通部;

namespace velvaBex
{
    /// <summary>
    /// 解析网关转来的终端数据（定位 T00、报警 T22），存入 publicVar.ReceiveInfo / ReceiveInfosim，
    /// 并交给车辆树、位置列表、地图、跟踪地图和报警列表显示
    /// </summary>
    public class readMsg
    {
        private static readMsg rm;
        private MsgType mt = new MsgType();

        public static readMsg getForm()
        {
            if (rm == null) rm = new readMsg();
            return rm;
        }

        /// <summary>
        /// 启动接收网关数据的线程
        /// </summary>
        public void readThread()
        {
            userSock.getUserSock().read();
        }

        /// <summary>
        /// *HQ,sim,T00|T22,时间,经度,纬度,速度,方向,海拔,状态1,状态2...,#
        /// </summary>
        public void readMsg1(string line)
        {
            try
            {
                // After the split, index 0 is the *HQ header, 1 the sim and 2 the command. For
                // positions, 3 to 8 are time, longitude, latitude, speed, direction and altitude,
                // and the last field is the closing #.
                string[] f = line.Trim().Split(',');
                string code = f[2].ToUpper();
                // BS07 is answered on the UI thread and ends processing. A line with fewer than
                // three fields already threw above and is logged.
                if (code.Equals("BS07"))
                {
                    FormMain.getForm().BeginInvoke(new MethodInvoker(delegate { velvaBex.Forms.FormOperation.answer(f); }));
                    return;
                }
                // BM50 and BS16 fall through after their handlers and are dropped by the T00/T22
                // check below.
                if (code.Equals("BM50"))
                    readPic(f);
                if (code.Equals("BS16"))
                    superVise(f);
                // EndsWith tolerates extra characters before *HQ in the first field. At least 10
                // fields are required so that indexes up to 8 and the trailing # exist.
                if (!f[0].EndsWith("*HQ") || !(code.Equals("T00") || code.Equals("T22")) || f.Length < 10)
                    return;
                // Quotes in the sim are doubled for the DataTable filter expression; a sim with no
                // car row is ignored.
                DataRow[] cars = publicVar.Table.Select("sim='" + f[1].Replace("'", "''") + "'");
                if (cars.Length < 1)
                    return;
                string carcode = cars[0]["carcode"].ToString().Trim();
                ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[carcode];
                // Car details are copied only for the first message of a carcode; later messages
                // update only the position fields.
                bool isNew = rec == null;
                if (isNew)
                {
                    rec = new ReceiveMsg();
                    rec.simm = f[1];
                    rec.carcode = carcode;
                    rec.showcarcode = cars[0]["showcarcode"].ToString().Trim();
                    rec.groupname = cars[0]["unitname"].ToString().Trim();
                    rec.vehColor = mt.GetvhlColor(cars[0]["vehColor"].ToString());
                    rec.type = cars[0]["CARTYPE"].ToString().Trim();
                }
                else
                    rec.timeSpn = (int)(DateTime.Parse(f[3]) - DateTime.Parse(rec.updatetime)).TotalSeconds;
                rec.msgnum++;
                rec.updatetime = f[3];
                rec.lon = f[4];
                rec.lat = f[5];
                rec.speed = f[6];
                // Direction degrees are turned into a display name by the car tree form.
                rec.fangxing = frmCar.getForm().getDirectCH(int.Parse(f[7]));
                rec.height = f[8];
                string state = "";
                // Fields from 9 up to, but not including, the trailing # are status codes, joined
                // with spaces. The SB test comes first because those codes also start with S.
                for (int i = 9; i < f.Length - 1; i++)
                    state += (f[i].StartsWith("SB") ? mt.GetSBType(f[i]) : f[i].StartsWith("S") ? mt.GetSubType(f[i]) : mt.GetBType(f[i])) + " ";
                rec.state = state.Trim();
                // Only T22 sets alarmState, which decides whether show adds the car to the alarm
                // list; a T00 report clears it.
                rec.alarmState = code.Equals("T22") ? rec.state : "";
                // Any positive speed counts as moving; a non-numeric speed throws, and the line is
                // logged.
                rec.xingshi = double.Parse(rec.speed) > 0 ? "行驶" : "停车";
                publicVar.ReceiveInfo[carcode] = rec;
                publicVar.ReceiveInfosim[rec.simm] = rec;
                // isNew is passed along so the main map creates the car's symbol once and moves it
                // on later reports.
                FormMain.getForm().BeginInvoke(new MethodInvoker(delegate { show(rec, isNew); }));
            }
            catch (Exception ee)
            {
                publicVar.ini.inFile("err.txt", "readMsg1 " + line + " error:" + ee.Message);
            }
        }

        /// <summary>
        /// Runs through BeginInvoke on FormMain's thread, so it can touch the forms and the MapX
        /// controls.
        /// </summary>
        private void show(ReceiveMsg rec, bool isNew)
        {
            // The place name is looked up on the main map from the coordinates.
            rec.weizhi = new PositionMsg(map.getFrom().mapMain, rec.lon, rec.lat).getposition();
            rec.weizhitime = DateTime.Now;
            frmCar.getForm().lastmsg(rec);
            FormPosition.getForm().showMsg(rec);
            if (isNew)
                map.getFrom().CreatMapbmp(rec.carcode);
            else
                map.getFrom().MoveMapbmp(rec.carcode);
            // Example: with the list 139,140 the sim 140 matches but 14 does not.
            if (("," + publicVar.jksimlist + ",").IndexOf("," + rec.simm + ",") > -1)
            {
                // The icon path is the car's bitmap base plus a symbol name chosen by direction.
                string path = map.getFrom().getCarBmb(rec) + new SymbleName().GetSymbleName(rec.fangxing);
                // When MoveFeature1 is false no existing symbol was moved, so a new one is
                // created; the tracking map is then centred on the car.
                if (!new ClearSymbol(mapjk.getFrom().mapMain, rec.showcarcode, double.Parse(rec.lon), double.Parse(rec.lat), path, true).MoveFeature1)
                    new CreatSymbol(mapjk.getFrom().mapMain, rec.lon, rec.lat, rec.showcarcode, publicVar.txtcolor, path, publicVar.icosize, publicVar.labelvisible, publicVar.labelsize);
                mapjk.getFrom().mapMain.CenterX = double.Parse(rec.lon);
                mapjk.getFrom().mapMain.CenterY = double.Parse(rec.lat);
            }
            // The detail group box is shown only for the car whose code is in the position list's
            // key text box.
            if (FormPosition.getForm().toolLvkeytext.Text.Equals(rec.carcode))
                FormMain.getForm().ShowGroupBox(rec);
            if (rec.alarmState.Length > 0)
                FormPicProgress.getForm().AddAlarmCar(new ListViewItem(new string[] { rec.showcarcode, rec.alarmState, rec.simm }));
        }

        /// <summary>
        /// 照片包 *HQ,sim,BM50,多媒体ID,类型,格式,事件项,通道,总包数,包序号(0起),数据(十六进制),#
        /// </summary>
        private void readPic(string[] f)
        {
            // Packets from a sim with no car row are ignored.
            DataRow[] cars = publicVar.Table.Select("sim='" + f[1].Replace("'", "''") + "'");
            if (cars.Length < 1)
                return;
            PicData pd = (PicData)publicVar.picList[f[1]];
            // A new media ID from the same sim starts a fresh PicData and drops any unfinished
            // photo from that sim.
            if (pd == null || !pd.videoId.Equals(f[3]))
            {
                pd = new PicData(f[1]);
                pd.simm = f[1];
                pd.carcode = cars[0]["carcode"].ToString().Trim();
                pd.videoId = f[3];
                pd.videoType = f[4];
                pd.videoFormat = f[5];
                pd.videoFlag = f[6];
                pd.picChannel = f[7];
                pd.BlockCount = int.Parse(f[8]);
                publicVar.picList[f[1]] = pd;
                // picList2 keeps the ID, type, format, event and channel of the sim's current
                // photo.
                publicVar.picList2[f[1]] = new string[] { f[3], f[4], f[5], f[6], f[7] };
            }
            pd.SetPicData(int.Parse(f[9]), f[10]);
            // end is true only the first time PicIsOK is empty after a packet, so a repeated final
            // packet does not report completion again.
            bool end = !pd.isend && pd.PicIsOK.Length == 0;
            if (end)
                pd.isend = true;
            FormMain.getForm().BeginInvoke(new MethodInvoker(delegate { FormPicProgress.getForm().showPic(pd, end); }));
        }

        /// <summary>
        /// 上级平台报警督办 *HQ,sim,BS16,督办ID,车牌号,车牌颜色,报警来源,报警类型,报警时间,督办级别,督办人,电话,Email,督办截止时间,#
        /// </summary>
        private void superVise(string[] f)
        {
            // Needs at least 14 fields; a shorter line throws, and readMsg1 logs it.
            alarmSuperVisor asv = new alarmSuperVisor();
            asv.alarmId = f[3];
            asv.vhlNo = f[4];
            asv.vhlColor = mt.GetvhlColor(f[5]);
            asv.warnSrc = mt.GetwarnSrc(f[6]);
            asv.warnType = mt.GetBS16(f[7]);
            asv.warnTime = f[8];
            asv.supervisionLevel = f[9];
            asv.superVisor = f[10];
            asv.superVisiorTel = f[11];
            asv.superVisorEmail = f[12];
            asv.superVisorFinishedTime = f[13];
            publicVar.alarmSV[asv.alarmId] = asv;
            FormMain.getForm().BeginInvoke(new MethodInvoker(delegate
            {
                // The supervision form is reinitialised and shown each time a request arrives.
                FormalarmSuperVisor.getForm().initForm();
                FormalarmSuperVisor.getForm().Show();
            }));
        }
    }
}
