/*
 * Plays a terminal on port 10002 and drives the program's photo, supervision, video, updater and
 * address features. Results are read from the shared publicVar tables, from windows' private
 * members reached through priv, from the database, and from packets written back. The updater
 * tests run local servers: python3's http.server on port 10005 serving a written gps.ini, and a
 * TcpListener on a free port that accepts the download and never answers. Settings such as
 * picSavePath, onlineUpdateFile and geoUrl are changed for a test and set back afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using velvaBex.交通部;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// Photos, alarm supervision, the updater and the address lookup against the running program.
    /// </summary>
    [Collection("program")]
    public class MediaTests
    {
        /// <summary>
        /// Same connection shape as LiveTests: one stream for both directions, GB2312 CRLF lines,
        /// and a 20 s read timeout.
        /// </summary>
        private static StreamReader terminal(out StreamWriter writer)
        {
            TcpClient client = new TcpClient("127.0.0.1", 10002);
            client.ReceiveTimeout = 20000;
            writer = new StreamWriter(client.GetStream(), Encoding.GetEncoding("GB2312")) { NewLine = "\r\n", AutoFlush = true };
            return new StreamReader(client.GetStream(), Encoding.GetEncoding("GB2312"));
        }

        // A private field's value, or the result of a private method called with args.
        private static object priv(object o, string name, params object[] args)
        {
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo field = o.GetType().GetField(name, f);
            // Fields are tried first, so a name used by both a field and a method reaches only the
            // field. A name matching neither ends in a NullReferenceException from the missing
            // method.
            return field != null ? field.GetValue(o) : o.GetType().GetMethod(name, f).Invoke(o, args);
        }

        [Fact]
        public void PhotoPacketsEndAsAJpegFileShownAndCountedAndAsAPhotosRowBothBrowsersShow()
        {
            string car = ProgramFixture.Cars[0];
            MemoryStream jpeg = new MemoryStream();
            // A blank 40×30 bitmap; hex holds two uppercase digits per byte.
            new Bitmap(40, 30).Save(jpeg, ImageFormat.Jpeg);
            string hex = BitConverter.ToString(jpeg.ToArray()).Replace("-", "");
            string pic = publicVar.picSavePath;
            // Saved photos go to a fresh temp folder, which is deleted and swapped back at the
            // end.
            publicVar.picSavePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ProgramFixture.Ui(() => FormPosition.getForm().toolLvkeytext.Text = car);
            StreamWriter w;
            terminal(out w);
            // Ceiling division into 300-digit chunks: a 1234-digit hex gives (1234 + 299) / 300 =
            // 5 packets, the last of 34 digits.
            int n = (hex.Length + 299) / 300;
            // Chunks go out last index first, so the program must reassemble by the index field,
            // not by arrival order.
            for (int i = n - 1; i >= 0; i--)
                w.WriteLine("*HQ," + ProgramFixture.Sims[0] + ",BM50,7,0,0,0,1," + n + "," + i + "," + hex.Substring(i * 300, Math.Min(300, hex.Length - i * 300)) + ",#");
            ProgramFixture.Wait(() => ProgramFixture.Ui(() => FormMain.getForm().getPicCount()) == 1);
            // pictureBox1.Name is read as the path of the saved file, whose bytes must equal the
            // sent JPEG.
            Assert.Equal(jpeg.ToArray(), File.ReadAllBytes(ProgramFixture.Ui(() => FormPosition.getForm().pictureBox1.Name)));
            // Once the photo is complete, nothing of it may be left in picList.
            Assert.Empty(publicVar.picList);

            ProgramFixture.Ui(() =>
            {
                // The browser built with true is filled by dbing, and its last photo node's Tag
                // must hold the stored bytes; the other browser shows the file.
                FormPicBrowse local = new FormPicBrowse(car), server = new FormPicBrowse(car, true);
                local.Show();
                server.Show();
                server.dbing();
                TreeNode photos = server.treeViewUser.Nodes[0].Nodes[0];
                Assert.Equal(car, photos.Text);
                Assert.Equal(jpeg.ToArray(), (byte[])photos.Nodes[photos.Nodes.Count - 1].Tag);
                Assert.Equal(40, local.pictureBox1.Image.Width);
                // Selecting the first photo node must keep the 40-pixel-wide image shown.
                local.treeViewUser.SelectedNode = local.treeViewUser.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(40, local.pictureBox1.Image.Width);
                local.Close();
                server.Close();
                return 0;
            });
            Directory.Delete(publicVar.picSavePath, true);
            publicVar.picSavePath = pic;
        }

        [Fact]
        public void TheServerPhotoBrowserListsTheRangesPhotosAcrossMonthTables()
        {
            string car = ProgramFixture.Cars[1];
            // Times on both sides of a month change create Photos202510 and Photos202511, with one
            // row each.
            foreach (string time in new[] { "2025-10-31 23:30", "2025-11-01 00:10" })
            {
                string table = "Photos" + DateTime.Parse(time).ToString("yyyyMM");
                publicVar.mySql.runSQl1("create table " + table + " (vehicleno nvarchar(50), videoFormat nvarchar(10), imgtime datetime, imgdata image)");
                publicVar.mySql.runSQl1("insert into " + table + "(vehicleno,videoFormat,imgtime,imgdata) values(@v,'jpg',@t,@d)",
                    new SqlParameter("@v", car), new SqlParameter("@t", DateTime.Parse(time)), new SqlParameter("@d", new byte[] { 1 }));
            }
            Assert.Equal("2025-10-31 23:30,2025-11-01 00:10,", ProgramFixture.Ui(() =>
            {
                FormPicBrowse server = new FormPicBrowse(car, true);
                server.Show();
                ((DateTimePicker)priv(server, "dateTimePicker1")).Value = new DateTime(2025, 10, 31, 23, 0, 0);
                ((DateTimePicker)priv(server, "dateTimePicker2")).Value = new DateTime(2025, 11, 1, 1, 0, 0);
                server.dbing();
                string text = "";
                // Node texts are parsed and reformatted so the check does not depend on how the
                // tree shows times.
                foreach (TreeNode n in server.treeViewUser.Nodes[0].Nodes[0].Nodes) text += Convert.ToDateTime(n.Text).ToString("yyyy-MM-dd HH:mm") + ",";
                server.Close();
                return text;
            }));
        }

        [Fact]
        public void AFolderOfMoreThanAHundredPhotosLoadsFromItsThreadThroughTheWindowsOwnThread()
        {
            FormPicBrowse local = ProgramFixture.Ui(() => { FormPicBrowse f = new FormPicBrowse(ProgramFixture.Cars[1]); f.Show(); return f; });
            // 101 names, one past a hundred; the files themselves do not exist.
            string[] files = new string[101];
            for (int i = 0; i < files.Length; i++) files[i] = ProgramFixture.Cars[1] + "-" + i + ".jpeg";
            bool check = Control.CheckForIllegalCrossThreadCalls;
            // With the check on, touching a control off its own thread throws
            // InvalidOperationException. openTV, called here from the test thread, must therefore
            // pass its tree work to the window's thread. The old setting returns in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                local.openTV(files);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
            Assert.Equal(101, ProgramFixture.Ui(() => { int n = local.treeViewUser.Nodes[0].Nodes[0].Nodes.Count; local.Close(); return n; }));
        }

        [Fact]
        public void ASupervisionFillsAlarmSVAndOpensItsListWhoseAnswerReachesTheTerminalAsBS1601()
        {
            string car = ProgramFixture.Cars[1], sim = ProgramFixture.Sims[1], now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StreamWriter w;
            StreamReader fromProgram = terminal(out w);
            // A position comes first, so ReceiveInfo holds the car before the supervision arrives.
            w.WriteLine("*HQ," + sim + ",T00," + now + ",116.4,39.9,0,0,50,S00,#");
            // Supervision DB1 for the car; the test expects its codes to come out as 超速报警 and
            // 政府监管平台.
            w.WriteLine("*HQ," + sim + ",BS16,DB1," + car + ",2,3,1," + now + ",0,张三,01088888888,zs@jt.cn," + now + ",#");
            ProgramFixture.Wait(() => publicVar.ReceiveInfo[car] != null && ProgramFixture.Find<FormalarmSuperVisor>() != null);
            Assert.Equal("超速报警 政府监管平台", ((alarmSuperVisor)publicVar.alarmSV["DB1"]).warnType + " " + ((alarmSuperVisor)publicVar.alarmSV["DB1"]).warnSrc);
            ProgramFixture.Ui(() =>
            {
                FormalarmSuperVisor f = FormalarmSuperVisor.getForm();
                ListView list = (ListView)priv(f, "listView1");
                list.Items[0].Selected = true;
                // Marking the selected row handled must send BS1601 with DB1, the car, 2 and
                // result 1.
                priv(f, "已处理完毕ToolStripMenuItem_Click", null, EventArgs.Empty);
                f.Close();
                return 0;
            });
            Assert.Equal("*HQ," + sim + ",BS1601,DB1," + car + ",2,1,#", fromProgram.ReadLine());
            ProgramFixture.Wait(() => ProgramFixture.Ui(() =>
            {
                // FormDuBan reads the current month's alarmmsg table; the wait lasts until its
                // first control reports the handled result.
                using (FormDuBan d = new FormDuBan("DB1", "alarmmsg" + DateTime.Now.ToString("yyyyMM")))
                    return d.Controls[0].Text.Contains("处理结果：已处理完毕");
            }));
        }

        [Fact]
        public void TheUpdaterSaysWhetherTheServedVersionFileIsNewer()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // The served file offers version 2.0 with a download url; the first LoadMath call must
            // return false.
            File.WriteAllText(Path.Combine(dir, "gps.ini"), "[Update]\nversion=2.0\nurl=http://127.0.0.1:10005/update.rar\n");
            // Needs python3 on the path; http.server serves dir on 10005 until it is killed in
            // finally.
            Process http = Process.Start(new ProcessStartInfo("python3", "-m http.server 10005 --bind 127.0.0.1 --directory " + dir) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Polls until the port accepts a connection, that is, until the server is up.
                ProgramFixture.Wait(() => { try { new TcpClient("127.0.0.1", 10005).Close(); return true; } catch (SocketException) { return false; } });
                using (DialogCloser closer = new DialogCloser())
                {
                    Assert.False(ProgramFixture.Ui(() => (bool)priv(new DownUpdate(), "LoadMath")));
                    // Now version 1.0 is served without a url; the texts collected from both calls
                    // must end with the given captions and buttons.
                    File.WriteAllText(Path.Combine(dir, "gps.ini"), "[Update]\nversion=1.0\n");
                    ProgramFixture.Ui(() => priv(new DownUpdate(), "LoadMath"));
                    Assert.EndsWith("系统提示?\nOK\nCancel\n系统提示\n", closer.Texts);
                }
            }
            finally
            {
                http.Kill();
                Directory.Delete(dir, true);
                // Also removes any gps.ini left in the start folder.
                File.Delete(Application.StartupPath + "/gps.ini");
            }
        }

        [Fact]
        public void TheUpdaterWindowAnswersWhileTheUpdateDownloads()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the url.
            TcpListener server = new TcpListener(System.Net.IPAddress.Loopback, 0);
            server.Start();
            string file = publicVar.onlineUpdateFile;
            publicVar.onlineUpdateFile = "http://127.0.0.1:" + ((System.Net.IPEndPoint)server.LocalEndpoint).Port + "/update.rar";
            DownUpdate up = ProgramFixture.Ui(() => { DownUpdate d = new DownUpdate(); d.Show(); return d; });
            try
            {
                using (DialogCloser closer = new DialogCloser())
                {
                    // The download runs on its own thread; AcceptSocket below blocks until it
                    // connects.
                    new Thread(up.UpExeBoj).Start();
                    // The download has begun and the server keeps it waiting.
                    Socket download = server.AcceptSocket();
                    // An empty delegate posted to the main window must run within 5 s while the
                    // download waits. If the window's thread were held by the download, WaitOne
                    // would return false.
                    bool answers = FormMain.getForm().BeginInvoke(new MethodInvoker(() => { })).AsyncWaitHandle.WaitOne(5000);
                    // Closing the socket ends the download, and the wait lasts until some message
                    // has been collected.
                    download.Close();
                    ProgramFixture.Wait(() => closer.Texts != "");
                    Assert.True(answers);
                }
            }
            finally
            {
                server.Stop();
                publicVar.onlineUpdateFile = file;
                ProgramFixture.Ui(() => { up.Close(); return 0; });
                File.Delete(Application.StartupPath + "/update.rar");
            }
        }

        [Fact]
        public void TheVideoWindowOfTheSelectedVehicleStartsItsTransmissionWithBM27()
        {
            StreamWriter w;
            StreamReader fromProgram = terminal(out w);
            w.WriteLine("*HQ," + ProgramFixture.Sims[1] + ",T00," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",116.4,39.9,0,0,50,S00,#");
            // There is no condition to wait on here, so a fixed half second lets the position be
            // handled.
            Thread.Sleep(500);
            Assert.Equal("3G视频 [" + ProgramFixture.Cars[1] + "]", ProgramFixture.Ui(() =>
            {
                // Root, first group, first unit, second vehicle: Cars[1].
                frmCar.getForm().tvUserCar.SelectedNode = frmCar.getForm().tvUserCar.Nodes[0].Nodes[0].Nodes[0].Nodes[1];
                priv(frmCar.getForm(), "打开3GToolStripMenuItem_Click", null, EventArgs.Empty);
                Cs3GDemo.Form3G video = ProgramFixture.Find<Cs3GDemo.Form3G>();
                priv(video, "btnStart_Click", null, EventArgs.Empty);
                video.Close();
                return video.Text;
            }));
            Assert.Equal("*HQ," + ProgramFixture.Sims[1] + ",BM27,2,127.0.0.1,10003,#", fromProgram.ReadLine());
        }

        [Fact]
        public void TheAddressLookupGivesTheServicesAnswerAndAFailedOneKeepsTheAddress()
        {
            // The configured service url, restored in finally.
            string url = publicVar.ini.ReadInivalue("地址解析", "geoUrl"), address = "";
            ReceiveMsg rec = new ReceiveMsg();
            rec.lat = "39.95";
            rec.lon = "116.40";
            // A made-up position under the key 查地址, plus a tree node with the same text, which the
            // handler is expected to look up from the selected node's text.
            publicVar.ReceiveInfo["查地址"] = rec;
            TreeNode node = ProgramFixture.Ui(() => frmCar.getForm().tvUserCar.Nodes.Add("查地址"));
            try
            {
                // First the configured service, then port 1 on loopback, where nothing listens,
                // with {0},{1} placeholders for the coordinates.
                foreach (string answer in new string[] { url, "http://127.0.0.1:1/{0},{1}" })
                {
                    publicVar.ini.WriteInivalue("地址解析", "geoUrl", answer);
                    // Answers the handler's question with Yes.
                    new Thread(() =>
                    {
                        // One helper thread per round polls open forms every 100 ms for up to 100
                        // tries. It presses Yes on the first MessageBoxForm, or closes it, and
                        // then stops. An InvalidOperationException from the forms changing during
                        // the loop is swallowed and the poll repeats.
                        for (int i = 0; i < 100; i++, Thread.Sleep(100))
                            try
                            {
                                foreach (Form box in Application.OpenForms)
                                    if (box.GetType().Name == "MessageBoxForm")
                                    {
                                        box.BeginInvoke(new MethodInvoker(() =>
                                        {
                                            Button yes = null;
                                            foreach (Control c in box.Controls) if (c.Text == "Yes") yes = (Button)c;
                                            if (yes != null) yes.PerformClick(); else box.Close();
                                        }));
                                        return;
                                    }
                            }
                            catch (InvalidOperationException)
                            {
                            }
                    }) { IsBackground = true }.Start();
                    address = ProgramFixture.Ui(() =>
                    {
                        frmCar.getForm().tvUserCar.SelectedNode = node;
                        priv(frmCar.getForm(), "获取Google地址ToolStripMenuItem_Click", null, EventArgs.Empty);
                        // address builds up one weizhi per round; two equal parts mean the failed
                        // lookup left the first answer in place.
                        return address + rec.weizhi + ";";
                    });
                }
            }
            finally
            {
                publicVar.ini.WriteInivalue("地址解析", "geoUrl", url);
                ProgramFixture.Ui(() => { node.Remove(); return 0; });
                publicVar.ReceiveInfo.Remove("查地址");
            }
            Assert.Equal("北京市东城区天安门北4.6公里;北京市东城区天安门北4.6公里;", address);
        }
    }
}
