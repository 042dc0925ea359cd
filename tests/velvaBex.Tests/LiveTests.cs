/*
 * Acts as a terminal by writing GB2312 *HQ packets to the running program's port 10002. It then
 * polls the program's shared tables and its controls through ProgramFixture.Wait and
 * ProgramFixture.Ui until the packet's effects appear. Cars and Sims in ProgramFixture pair by
 * index, so Sims[0] reports for Cars[0]. The first test also reads back, on the same connection,
 * the packet that a roll call from the vehicle tree sends.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using velvaBex.交通部;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// A terminal and a second client on the gateway stand-in's ports, against the running program.
    /// </summary>
    [Collection("program")]
    public class LiveTests
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");

        /// <summary>
        /// Reader and writer share one stream, so a test can send as the terminal and read what the
        /// program answers. The client is never closed, which keeps the connection open for the
        /// whole test. ReceiveTimeout makes a ReadLine fail after 20 s instead of hanging.
        /// </summary>
        private static StreamReader connect(int port, out StreamWriter writer)
        {
            TcpClient client = new TcpClient("127.0.0.1", port);
            client.ReceiveTimeout = 20000;
            // CRLF lines with AutoFlush send each WriteLine as one whole packet at once.
            writer = new StreamWriter(client.GetStream(), gb2312) { NewLine = "\r\n", AutoFlush = true };
            return new StreamReader(client.GetStream(), gb2312);
        }

        private static string line(string sim, string code, double lon, string status)
        {
            // For example, line(sim, "T00", 116.39, "S00") gives
            // "*HQ,<sim>,T00,<now>,116.39,39.91,45,90,50,S00,#"; only the code, longitude and
            // status vary.
            return "*HQ," + sim + "," + code + "," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + lon + ",39.91,45,90,50," + status + ",#";
        }

        [Fact]
        public void APositionReachesReceiveInfoTheTreeTheListAndTheMapAndARollCallReachesTheTerminal()
        {
            StreamWriter terminal;
            StreamReader fromProgram = connect(10002, out terminal);
            terminal.WriteLine(line(ProgramFixture.Sims[0], "T00", 116.39, "S00"));
            ProgramFixture.Wait(() => publicVar.ReceiveInfo[ProgramFixture.Cars[0]] != null);
            ReceiveMsg rec = (ReceiveMsg)publicVar.ReceiveInfo[ProgramFixture.Cars[0]];
            Assert.Equal("116.39", rec.lon);
            Assert.Equal("东", rec.fangxing);
            // Both lookups must hold the very same message object, one keyed by car number and one
            // by SIM.
            Assert.Same(rec, publicVar.ReceiveInfosim[ProgramFixture.Sims[0]]);
            ProgramFixture.Wait(() => ProgramFixture.Ui(() => FormPosition.getForm().listView1.Items[ProgramFixture.Cars[0]] != null));
            Assert.Equal("116.39,39.91", ProgramFixture.Ui(() =>
            {
                MapXLib.Feature symbol = map.getFrom().mapMain.Layers.Item("templayer").FindFeature(ProgramFixture.Cars[0]);
                return symbol.CenterX + "," + map.getFrom().mapMain.CenterY;
            }));

            ProgramFixture.Ui(() =>
            {
                // Root, first group, first unit, first vehicle: the test relies on this node being
                // Cars[0].
                TreeNode car = frmCar.getForm().tvUserCar.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                frmCar.getForm().tvUserCar.SelectedNode = car;
                FormMain.getForm().getgprs(true);
                return 0;
            });
            // The roll call is expected back on the connection the SIM last reported on.
            Assert.Equal("*HQ," + ProgramFixture.Sims[0] + ",BM04,1,#", fromProgram.ReadLine());
        }

        [Fact]
        public void AnAlarmReachesTheAlarmList()
        {
            StreamWriter terminal;
            connect(10002, out terminal);
            // An alarm-coded packet whose status the alarm list is expected to show as 劫警.
            terminal.WriteLine(line(ProgramFixture.Sims[1], "T22", 116.4, "S01"));
            ProgramFixture.Wait(() => ProgramFixture.Ui(() =>
            {
                foreach (ListViewItem item in FormPicProgress.getForm().listViewPic.Items)
                    if (item.Text == ProgramFixture.Cars[1]) return item.SubItems[1].Text == "劫警";
                return false;
            }));
        }
    }
}
