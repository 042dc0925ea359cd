/*
 * Sends each terminal command dialog the way the main window opens it, and checks the exact fields
 * of the line a terminal receives, plus some database rows and log entries. send() reports a fresh
 * position for the second vehicle over a new connection and waits until the program has stored it.
 * It then selects that vehicle in the tree, opens the dialog with BeginInvoke, finds the visible
 * dialog of the expected type, fills it on the UI thread with a DialogCloser running, and reads
 * one line back. The static positions counter and boxes are shared by every send.
 */
using System;
using System.Data;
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
    /// The terminal command dialogs, opened as FormMain opens them for the second vehicle selected in
    /// the tree, filled and sent; a terminal of that SIM on the gateway stand-in reads the line.
    /// </summary>
    [Collection("program")]
    public class CommandDialogTests
    {
        private static readonly string sim = ProgramFixture.Sims[1];
        /// <summary>
        /// Incremented per send so each position report carries a new longitude (first send 117.1,
        /// then 117.2), letting the wait tell it from earlier reports.
        /// </summary>
        private static int positions;
        /// <summary>
        /// Texts of the message boxes raised by the latest send's fill, for tests that check
        /// refusals.
        /// </summary>
        private static string boxes;

        /// <summary>
        /// Keeps what the message boxes shown held in boxes; returns the fields of the first line the
        /// terminal receives (what follows "*HQ,sim," up to ",#").
        /// </summary>
        private static string send<T>(Action<FormMain> open, Action<T> fill) where T : Form
        {
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            // The connection is disposed when send returns, so each send registers the terminal
            // anew.
            using (TcpClient client = new TcpClient("127.0.0.1", 10002) { ReceiveTimeout = 20000 })
            {
                string lon = "117." + (++positions);
                new StreamWriter(client.GetStream(), gb2312) { NewLine = "\r\n", AutoFlush = true }
                    .WriteLine("*HQ," + sim + ",T00," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + lon + ",39.91,45,90,50,S00,#");
                // ReceiveInfosim is keyed by SIM; the wait ends once the stored ReceiveMsg carries
                // this send's longitude.
                ProgramFixture.Wait(() => publicVar.ReceiveInfosim[sim] != null && ((ReceiveMsg)publicVar.ReceiveInfosim[sim]).lon == lon);
                // BeginInvoke rather than Invoke, because open may call ShowDialog, which would
                // hold a synchronous UI call until the dialog closes.
                FormMain.getForm().BeginInvoke(new MethodInvoker(() =>
                {
                    // Nodes[1], three levels down the first branch, is the second vehicle; the
                    // menu handlers act on the selected node.
                    frmCar.getForm().tvUserCar.SelectedNode = frmCar.getForm().tvUserCar.Nodes[0].Nodes[0].Nodes[0].Nodes[1];
                    open(FormMain.getForm());
                }));
                T form = null;
                // Polls the open forms until a visible T appears; if several match, the last one
                // found is used.
                ProgramFixture.Wait(() => ProgramFixture.Ui(() =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is T && f.Visible) form = (T)f;
                    return form != null;
                }));
                using (DialogCloser closer = new DialogCloser())
                {
                    // fill runs with the closer active, so the message boxes it raises are closed
                    // and recorded.
                    ProgramFixture.Ui(() => { fill(form); return 0; });
                    boxes = closer.Texts;
                }
                // Reads the first line only; any later lines from the same fill are left unread.
                string line = new StreamReader(client.GetStream(), gb2312).ReadLine();
                Assert.Matches("^\\*HQ," + sim + ",.*,#$", line);
                // Cuts *HQ, (4 characters), the SIM and its comma from the front and ,# from the
                // end. With SIM 123 and line *HQ,123,BM30,2,# (16 characters) it starts at 8 and
                // takes 16-3-7 = 6 characters: BM30,2.
                return line.Substring(sim.Length + 5, line.Length - sim.Length - 7);
            }
        }

        private static int rows(string table, string where)
        {
            // Runs on the test thread, not through Ui.
            return publicVar.mySql.GetDataTable("select * from " + table + " where " + where, "a").Rows.Count;
        }

        [Fact]
        public void PhotoSendsChannelCountIntervalAndResolution()
        {
            // Resolution entry 2 is sent as 3, after channel, count and interval as entered.
            Assert.Equal("BM30,2,3,5,3", send<FormGetPhoto>(m => m.getPhone(true), f =>
            {
                f.numChannel.Value = 2;
                f.numCount.Value = 3;
                f.numInterval.Value = 5;
                f.cmbResolution.SelectedIndex = 2;
                f.btnOK_Click(null, EventArgs.Empty);
            }));
        }

        [Fact]
        public void RecordingSendsStartDurationAndSaveFlag()
        {
            // The leading 1 is not set by the fill; 60 seconds and the ticked save box follow as
            // 60 and 1.
            Assert.Equal("BM31,1,60,1", send<FormSound>(m => m.getVoide(true), f =>
            {
                f.numSeconds.Value = 60;
                f.chkSave.Checked = true;
                f.btnOK_Click(null, EventArgs.Empty);
            }));
        }

        [Fact]
        public void DispatchTextReachesTheTerminalInGb2312AndIsLogged()
        {
            // The comma inside the text stays within the parentheses, and the Chinese text must
            // come back unchanged through GB2312.
            Assert.Equal("BM32,(前方拥堵,请绕行)", send<FormSendSms>(m => m.SendSms(true), f =>
            {
                f.txtMsg.Text = "前方拥堵,请绕行";
                f.btnOK_Click(null, EventArgs.Empty);
            }));
            // The send must also add a tuserlog row naming the vehicle.
            Assert.True(rows("tuserlog", "Actionstate='发送调度信息|操作车辆：" + ProgramFixture.Cars[1] + "'") > 0);
        }

        [Fact]
        public void FromTheMapToolbarAnEmptySimOrTextIsRefusedAndNothingSent()
        {
            // The toolbar path opens a fresh FormSendSms modally, with the SIM box left for the
            // user to fill.
            Assert.Equal("BM32,(请回电)", send<FormSendSms>(m => new FormSendSms().ShowDialog(m), f =>
            {
                // The first click has no SIM and the second only a blank text; both must send
                // nothing, so the line read comes from the third.
                f.txtMsg.Text = "请回电";
                f.btnOK_Click(null, EventArgs.Empty);
                f.txtSim.Text = sim;
                f.txtMsg.Text = " ";
                f.btnOK_Click(null, EventArgs.Empty);
                f.txtMsg.Text = "请回电";
                f.btnOK_Click(null, EventArgs.Empty);
            }));
            // Three boxes are seen, two refusals and one after sending; with the OK button texts
            // removed, only their three titles remain.
            Assert.Equal("提示\n提示\n提示\n", boxes.Replace("OK\n", ""));
        }

        [Fact]
        public void CallBackSendsListenAndNumber()
        {
            Assert.Equal("BM33,1,13800138000", send<FormTeljianting>(m => m.Tel_listen(true), f =>
            {
                f.txtPhone.Text = "13800138000";
                // rbListen makes the leading field 1, ahead of the number.
                f.rbListen.Checked = true;
                f.btnOK_Click(null, EventArgs.Empty);
            }));
        }

        [Fact]
        public void ParametersListsParamsgAndSendsTheOnesGivenAValue()
        {
            Assert.Equal("BM34,(P2|10&P16|cmnet)", send<FormListView>(m => m.Gprs_Set(true), f =>
            {
                // Each item selected in turn gets the value typed while it is selected; only these
                // two carry a value, so only they are sent, as name|value joined by &.
                foreach (ListViewItem item in f.listView1.Items)
                    if (item.Text == "P2" || item.Text == "P16")
                    {
                        item.Selected = true;
                        f.txtValue.Text = item.Text == "P2" ? "10" : "cmnet";
                    }
                f.btnOK_Click(null, EventArgs.Empty);
            }));
        }

        [Fact]
        public void QuestionSendsItsNumberedAnswers()
        {
            Assert.Equal("BM35,(是否到达?),(1|是&2|否)", send<FormquestionSeq>(m => m.QandA(true), f =>
            {
                f.txtQuestion.Text = "是否到达?";
                // The empty middle line is dropped and the rest are numbered from 1.
                f.txtAnswers.Text = "是\r\n\r\n否";
                f.btnOK_Click(null, EventArgs.Empty);
            }));
        }

        [Fact]
        public void EventItemsAndTheInformationMenuTakeTheCodeOfTheirTitle()
        {
            // One fill serves both menu entries; only the way the dialog was opened differs, and
            // that alone decides BM36 or BM37.
            Action<FormEvent> fill = f =>
            {
                f.dataGridView1.Rows.Add("1", "堵车");
                f.dataGridView1.Rows.Add("2", "事故");
                f.btnOK_Click(null, EventArgs.Empty);
            };
            Assert.Equal("BM36,(1|堵车&2|事故)", send(m => m.EventSet(true), fill));
            Assert.Equal("BM37,(1|堵车&2|事故)", send(m => m.MessageSet(true), fill));
        }

        [Fact]
        public void MediaSearchAndUploadTakeTheCodeOfTheirTitle()
        {
            // Type entry 2 and event entry 3 are sent as 2 and 3; the command code comes from the
            // menu entry that opened the dialog.
            Action<FormMedia> fill = f =>
            {
                f.cmbType.SelectedIndex = 2;
                f.numChannel.Value = 1;
                f.cmbEvent.SelectedIndex = 3;
                f.dtStart.Value = new DateTime(2026, 12, 1, 8, 0, 0);
                f.dtEnd.Value = new DateTime(2026, 12, 1, 9, 30, 0);
                f.btnOK_Click(null, EventArgs.Empty);
            };
            Assert.Equal("BM38,2,1,3,2026-12-01 08:00:00,2026-12-01 09:30:00", send(m => m.MediaSet(true), fill));
            Assert.Equal("BM39,2,1,3,2026-12-01 08:00:00,2026-12-01 09:30:00", send(m => m.MediaUp(true), fill));
        }

        [Fact]
        public void AnAreaIsStoredAndSentAndAreaManagementRemovesIt()
        {
            // The circle gets mode 0 in the line and 圆形区域 in tcararea.
            Assert.Equal("BM21,0,测试圆,(39.91,116.39,500)", send<FormNewAreaEdit>(m => m.SetArea(true), f =>
            {
                f.txtName.Text = "测试圆";
                f.txtArea.Text = "39.91,116.39,500";
                f.btnOK_Click(null, EventArgs.Empty);
            }));
            string row = "simm='" + sim + "' and areaname='测试圆' and areamode='圆形区域' and areatext='39.91,116.39,500'";
            Assert.Equal(1, rows("tcararea", row));
            // Shown without a preset vehicle, the dialog acts as area management: deleting the
            // selected 测试圆 sends BM22 with mode 0, the name and (1), and must remove its tcararea
            // row.
            Assert.Equal("BM22,0,测试圆,(1)", send<FormNewAreaEdit>(m => new FormNewAreaEdit().Show(), f =>
            {
                foreach (ListViewItem item in f.listView1.Items)
                    if (item.SubItems[1].Text == "测试圆") item.Selected = true;
                f.btnDelete_Click(null, EventArgs.Empty);
                f.Close();
            }));
            Assert.Equal(0, rows("tcararea", row));
        }

        [Fact]
        public void ARouteIsStoredAndSentInTheMapsRouteFormat()
        {
            Assert.Equal("BM21,3,测试线,(1,1,39.91,116.39,60&2,2,39.92,116.4,60)", send<FormNewAreaXianluEdit>(m => m.Xianlu(true), f =>
            {
                f.txtName.Text = "测试线";
                // Two lines of lat,lon; the trailing newline adds no point. Each point goes out as
                // its 1-based number twice, then lat, lon and 60, with points joined by &.
                f.txtPoints.Text = "39.91,116.39\r\n39.92,116.4\r\n";
                f.btnOK_Click(null, EventArgs.Empty);
            }));
            Assert.Equal(1, rows("tcararea", "simm='" + sim + "' and areaname='测试线' and areamode='线路'"));
        }
    }
}
