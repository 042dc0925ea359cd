/*
 * Drives the [CMD2] command and setting dialogs of the running program on its UI thread. It checks
 * two outcomes: the exact line a terminal connection receives from the gateway, and the rows the
 * dialogs leave in the database. A test first opens a terminal with terminal(), which reports a
 * position for the second vehicle and waits until the program has taken it in; only then are
 * commands for that SIM routed to the connection. Dialog actions go through run(), which closes
 * any message box they raise so the UI thread is not left blocked. Database checks go through
 * count() on the same thread.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using velvaBex.Forms;
using velvaBex.交通部;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// The [CMD2] dialogs against the running program, with a terminal on the gateway stand-in.
    /// </summary>
    [Collection("program")]
    public class Cmd2Tests
    {
        /// <summary>
        /// Every test here acts on the vehicle and SIM at index 1, the second ones; the route test
        /// alone also looks at index 0.
        /// </summary>
        private static readonly string car = ProgramFixture.Cars[1], sim = ProgramFixture.Sims[1];

        /// <summary>
        /// A terminal of the second vehicle, known to the gateway once its position has reached the program.
        /// </summary>
        private static StreamReader terminal(out StreamWriter writer)
        {
            // Both the writer and the reader use GB2312, so Chinese text in a command or an answer
            // is decoded with the same encoding it was written in.
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            // The 20 s receive timeout makes a ReadLine that never gets a command throw instead of
            // hanging the run.
            TcpClient client = new TcpClient("127.0.0.1", 10002) { ReceiveTimeout = 20000 };
            // CRLF line ends and AutoFlush put each WriteLine on the socket at once as one
            // complete line, with no explicit Flush.
            writer = new StreamWriter(client.GetStream(), gb2312) { NewLine = "\r\n", AutoFlush = true };
            // A random longitude between 116 and 117 with six decimals (NextDouble 0.25 gives
            // 116.250000), so the wait below can tell this report from one left by an earlier
            // test.
            string lon = (116 + new Random().NextDouble()).ToString("0.000000");
            // A T00 line carrying the current time and this longitude, in the comma-separated *HQ
            // form that ends in ,#.
            writer.WriteLine("*HQ," + sim + ",T00," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + lon + ",39.91,0,90,50,S00,#");
            // Returns only when the program's ReceiveInfo entry for the car is a ReceiveMsg whose
            // lon equals the string sent, that is, once the report has been processed and not
            // merely written.
            ProgramFixture.Wait(() => publicVar.ReceiveInfo[car] != null && ((ReceiveMsg)publicVar.ReceiveInfo[car]).lon == lon);
            // The client is not closed here; the returned reader and the writer share its stream,
            // which stays open for the rest of the test.
            return new StreamReader(client.GetStream(), gb2312);
        }

        /// <summary>
        /// For tests that only read commands; the writer is created and dropped.
        /// </summary>
        private static StreamReader terminal()
        {
            StreamWriter writer;
            return terminal(out writer);
        }

        /// <summary>
        /// Runs a on the UI thread, closing the message boxes it opens; returns their texts.
        /// </summary>
        private static string run(Action a)
        {
            // The closer starts before the action, so a message box opened by a modal call inside
            // it is dismissed and Ui can return.
            using (DialogCloser closer = new DialogCloser())
            {
                // Ui takes a function with a result, hence the dummy 0.
                ProgramFixture.Ui(() => { a(); return 0; });
                // The returned string is taken before Dispose stops the closing thread.
                return closer.Texts;
            }
        }

        private static int count(string sql)
        {
            // Runs the query through the program's own mySql on the UI thread and returns only the
            // number of rows.
            return ProgramFixture.Ui(() => publicVar.mySql.GetDataTable(sql, "a").Rows.Count);
        }

        [Fact]
        public void TheRecorderCommandNeedsItsParameterReachesTheTerminalAndItsAnswerIsShown()
        {
            StreamWriter writer;
            StreamReader fromProgram = terminal(out writer);
            FormOperation form = ProgramFixture.Ui(() => new FormOperation(car, sim) { Text = "行驶记录数据采集" });
            // The first send, with entry 10 chosen and no parameter given, must send nothing: the
            // next line the terminal reads has to come from the second send with entry 0.
            run(() => { form.Show(); form.cmbCmd.SelectedIndex = 10; form.btnSend_Click(null, null); });
            run(() => { form.cmbCmd.SelectedIndex = 0; form.btnSend_Click(null, null); });
            // Entry 0 becomes command BM41 with 01H and empty parentheses.
            Assert.Equal("*HQ," + sim + ",BM41,01H,(),#", fromProgram.ReadLine());
            // The terminal answers with BS07, 01 and A001; the form must list this as one entry
            // ending in the A001 code.
            writer.WriteLine("*HQ," + sim + ",BS07,01,A001,#");
            // Waits for exactly one item, so an answer listed twice would not satisfy it.
            ProgramFixture.Wait(() => ProgramFixture.Ui(() => form.lstAnswer.Items.Count == 1));
            Assert.Equal(sim + " 设定的驾驶员代码及其对应的机动车型驾驶证号码：A001", ProgramFixture.Ui(() => form.lstAnswer.Items[0]));
            // Closing inside run dismisses any box the form raises on close.
            run(() => form.Close());
        }

        [Fact]
        public void PlatformAreasAndRoutesAreKeptForTheChosenVehiclesAndRemovedAsTheTitleSays()
        {
            run(() =>
            {
                // Mode entry 0 and alarm entry 1 are the ones the database check below expects to
                // be stored as 圆形区域 and 出区域报警.
                FormSysArea_Send area = new FormSysArea_Send(car, sim);
                area.cmbName.Text = "P1";
                area.cmbMode.SelectedIndex = 0;
                area.txtArea.Text = "39.91,116.39,500";
                area.cmbAlarm.SelectedIndex = 1;
                area.btnOK_Click(null, null);
                // The route form is built with no vehicle; ticking item 0 picks the first vehicle,
                // which is why its row is looked up under Sims[0].
                FormXLsend route = new FormXLsend();
                route.lstCar.SetItemChecked(0, true);
                route.cmbName.Text = "R1";
                route.cmbMode.SelectedIndex = 0;
                // Route points are joined by &, each with five comma-separated fields.
                route.txtArea.Text = "1,2,39.91,116.39,50&1,2,39.92,116.4,50";
                route.cmbAlarm.SelectedIndex = 0;
                route.btnOK_Click(null, null);
            });
            Assert.Equal(1, count("select * from tplatarea where simm='" + sim + "' and areaname='P1' and areamode='圆形区域' and alarmtype='出区域报警'"));
            Assert.Equal(1, count("select * from tplatarea where simm='" + ProgramFixture.Sims[0] + "' and areaname='R1' and areamode='线路'"));
            // The deletion title with no area name chosen must leave P1 in place.
            run(() => new FormSysArea_Send(car, sim) { Text = "删除平台区域报警设置" }.btnOK_Click(null, null));
            // Counted across all SIMs, so P1 must exist exactly once.
            Assert.Equal(1, count("select * from tplatarea where areaname='P1'"));
            run(() =>
            {
                // Only with the name filled in does the deletion title remove P1.
                FormSysArea_Send del = new FormSysArea_Send(car, sim) { Text = "删除平台区域报警设置" };
                del.cmbName.Text = "P1";
                del.btnOK_Click(null, null);
            });
            Assert.Equal(0, count("select * from tplatarea where areaname='P1'"));
        }

        [Fact]
        public void PassThroughNeedsItsContentAndReachesTheTerminal()
        {
            StreamReader fromProgram = terminal();
            FormDataDown form = ProgramFixture.Ui(() => new FormDataDown(car, sim));
            // Type entry 2 with empty content must send nothing; the send with content 0102 must
            // be the next line read, carrying 65 for that type and the content in parentheses.
            run(() => { form.cmbType.SelectedIndex = 2; form.btnSend_Click(null, null); });
            run(() => { form.txtData.Text = "0102"; form.btnSend_Click(null, null); });
            Assert.Equal("*HQ," + sim + ",BM24,65,(0102),#", fromProgram.ReadLine());
        }

        [Fact]
        public void ThePhoneBookReachesTheTerminal()
        {
            StreamReader fromProgram = terminal();
            FormTelBook form = ProgramFixture.Ui(() => new FormTelBook(car, sim));
            // Sending an empty book must send nothing.
            run(() => form.btnSend_Click(null, null));
            run(() =>
            {
                form.txtName.Text = "Li";
                form.txtTel.Text = "13800000000";
                form.btnAdd_Click(null, null);
                form.txtName.Text = "Wang";
                form.txtTel.Text = "010-12345678";
                // The first entry keeps the default type and the second takes entry 0; the
                // expected line shows them as 3 and 1.
                form.cmbType.SelectedIndex = 0;
                form.btnAdd_Click(null, null);
                form.btnSend_Click(null, null);
            });
            // BM42, the entry count, then each entry as type|number|name joined by &.
            Assert.Equal("*HQ," + sim + ",BM42,2,(3|13800000000|Li&1|010-12345678|Wang),#", fromProgram.ReadLine());
        }

        [Fact]
        public void TheGovernmentPlatformRequestReachesTheTerminal()
        {
            StreamReader fromProgram = terminal();
            run(() =>
            {
                FormjtbUp form = new FormjtbUp(car, sim);
                // Type entry 2 goes out as 3, followed by the two times as yyyy-MM-dd HH:mm:ss.
                form.cmbType.SelectedIndex = 2;
                form.dtBegin.Value = new DateTime(2026, 12, 1, 8, 0, 0);
                form.dtEnd.Value = new DateTime(2026, 12, 1, 9, 0, 0);
                form.btnSend_Click(null, null);
            });
            Assert.Equal("*HQ," + sim + ",BM43,3,2026-12-01 08:00:00,2026-12-01 09:00:00,#", fromProgram.ReadLine());
        }

        [Fact]
        public void AnAutoPhotoPlanIsKeptAndSentAndItsRemovalStopsIt()
        {
            StreamReader fromProgram = terminal();
            FormAotoPhoto form = ProgramFixture.Ui(() => new FormAotoPhoto());
            // Item 1 is this vehicle; saving with the form's defaults gives interval 30 and the
            // 08:00 to 18:00 window.
            run(() => { form.Show(); form.lstCar.SetItemChecked(1, true); form.btnSave_Click(null, null); });
            Assert.Equal("*HQ," + sim + ",BM44,1,30,08:00,18:00,#", fromProgram.ReadLine());
            Assert.Equal(1, count("select * from tautophoto where simm='" + sim + "' and spacetime=30"));
            // Removing the plan sends the same command with interval 0 and must leave tautophoto
            // empty.
            run(() => { form.lvPlan.Items[0].Selected = true; form.btnDel_Click(null, null); });
            Assert.Equal("*HQ," + sim + ",BM44,1,0,08:00,18:00,#", fromProgram.ReadLine());
            Assert.Equal(0, count("select * from tautophoto"));
            run(() => form.Close());
        }

        [Fact]
        public void AnAreaStayRuleIsKeptAndSent()
        {
            StreamReader fromProgram = terminal();
            run(() =>
            {
                FormAreaStop form = new FormAreaStop();
                form.lstCar.SetItemChecked(1, true);
                form.cmbArea.Text = "A1";
                form.numStay.Value = 45;
                form.btnSave_Click(null, null);
            });
            // BM45 with the area name and stay time as entered, and one matching tareastop row.
            Assert.Equal("*HQ," + sim + ",BM45,A1,45,#", fromProgram.ReadLine());
            Assert.Equal(1, count("select * from tareastop where simm='" + sim + "' and areaname='A1' and staytime=45"));
        }

        [Fact]
        public void TheSavedBannerTextIsWhatTheMainWindowReads()
        {
            // Seeds an older banner row for qydm + 01 with showFlag 1 and text old, so the save
            // must replace what the lookup below finds.
            ProgramFixture.Ui(() => publicVar.mySql.runSQl1("insert into T_show_Text(TreeCode,showFlag,showtext) values(@q,1,'old')", new SqlParameter("@q", publicVar.qydm + "01")));
            run(() => { FormShowText form = new FormShowText(); form.txtShow.Text = "安全行车"; form.btnSave_Click(null, null); });
            // Reads the showFlag 1 row under the qydm prefix; it must now carry the saved text,
            // and Trim allows for trailing padding.
            DataRow dr = ProgramFixture.Ui(() => publicVar.mySql.GetRowRecord("Select * from T_show_Text where showFlag=1 and TreeCode like '" + publicVar.qydm + "%'"));
            Assert.Equal("安全行车", dr["showtext"].ToString().Trim());
            // The main window's linkLabel2 must show the same text after the save.
            Assert.Equal("安全行车", ProgramFixture.Ui(() => FormMain.getForm().linkLabel2.Text));
        }

        [Fact]
        public void RoadSpeedLimitsAreKept()
        {
            FormDaolu form = ProgramFixture.Ui(() => new FormDaolu());
            // After saving, the road must be in troadspeed and also the first item of the form's
            // list.
            run(() => { form.cmbRoad.Text = "G1"; form.numSpeed.Value = 80; form.btnSave_Click(null, null); });
            Assert.Equal(1, count("select * from troadspeed where roadname='G1' and maxspeed=80"));
            Assert.Equal("G1", ProgramFixture.Ui(() => form.lvRoad.Items[0].Text));
        }
    }
}
