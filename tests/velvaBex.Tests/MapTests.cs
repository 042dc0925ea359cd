/*
 * Drives map.cs's tools by calling the protected OnMouseDown and OnMouseUp of the main AxMap
 * control through reflection. Before that, placeCars sends fresh positions for both vehicles and
 * zooms onto them. Each test picks a tool number, presses at pixels converted from map
 * coordinates, and then checks FormFindArea's list, the measure text and features, FormAreaSave's
 * text, the tcararea table or the terminal connection. The replay test builds its own month
 * history tables and steps FrmTrackReplay by calling its timer handler directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MapXLib;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// map.cs's tool handlers, raised by the MapX stand-in from mouse presses on the main map, with
    /// the two vehicles placed by a terminal in the geoset's 西城区 and 东城区.
    /// </summary>
    [Collection("program")]
    public class MapTests
    {
        private static AxMapXLib.AxMap mapMain
        {
            get { return map.getFrom().mapMain; }
        }

        /// <summary>
        /// Raised on each placeCars call, so every call sends a speed never sent before, e.g. 1
        /// then 2. Waiting for that speed in the list proves that this call's packets arrived, not
        /// an earlier call's.
        /// </summary>
        private static int speed;

        private static StreamReader placeCars()
        {
            string kmh = (++speed).ToString();
            TcpClient client = new TcpClient("127.0.0.1", 10002) { ReceiveTimeout = 20000 };
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StreamWriter terminal = new StreamWriter(client.GetStream(), gb2312) { NewLine = "\r\n", AutoFlush = true };
            string[] lons = { "116.39", "116.4" };
            // Cars[1] is sent first and Cars[0] last, so the wait below on Cars[0]'s row also
            // covers Cars[1] when packets are handled in order.
            for (int i = 1; i >= 0; i--)
                terminal.WriteLine("*HQ," + ProgramFixture.Sims[i] + ",T00," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + lons[i] + ",39.91," + kmh + ",90,50,S00,#");
            ProgramFixture.Wait(() => ProgramFixture.Ui(() =>
            {
                ListViewItem car = FormPosition.getForm().listView1.Items[ProgramFixture.Cars[0]];
                return car != null && car.SubItems[5].Text == kmh;
            }));
            // Centres between the two cars, at 116.39 and 116.4, so both fall inside the window
            // for the pixel conversions.
            ProgramFixture.Ui(() => { mapMain.ZoomTo(4, 116.395, 39.91); return 0; });
            return new StreamReader(client.GetStream(), gb2312);
        }

        /// <summary>Pixel of a map point.</summary>
        private static System.Drawing.Point at(double lon, double lat)
        {
            return ProgramFixture.Ui(() =>
            {
                float x = 0, y = 0;
                // The final argument chooses the direction; poly passes 1 for the reverse, pixel
                // to map.
                mapMain.ConvertCoord(ref x, ref y, ref lon, ref lat, 0);
                return new System.Drawing.Point((int)x, (int)y);
            });
        }

        /// <summary>A left button press ("Down") or release ("Up") at a pixel; wait false leaves the handlers running.</summary>
        private static void mouse(string what, System.Drawing.Point p, int clicks = 1, bool wait = true)
        {
            // Raising the protected handlers runs the control's mouse events as a real press
            // would; clicks 2 marks a double-click.
            MethodInvoker press = () => typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mapMain, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0) });
            // Invoke blocks until the handlers finish. BeginInvoke returns at once, which a test
            // needs when the handler opens FormAreaSave and would otherwise hold the Invoke.
            if (wait) FormMain.getForm().Invoke(press);
            else FormMain.getForm().BeginInvoke(press);
        }

        private static void tool(int number)
        {
            ProgramFixture.Ui(() => { mapMain.CurrentTool = (ToolConstants)number; return 0; });
        }

        /// <summary>Clicks at each point, then a double-click on the last, and returns the points in map coordinates.</summary>
        private static MapXLib.Point[] poly(params System.Drawing.Point[] pixels)
        {
            MapXLib.Point[] points = new MapXLib.Point[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                mouse("Down", pixels[i]);
                mouse("Up", pixels[i]);
                // Converting the clicked pixel back gives the map point the handler works with, so
                // a test can recompute distances from it.
                float x = pixels[i].X, y = pixels[i].Y;
                double lon = 0, lat = 0;
                ProgramFixture.Ui(() => { mapMain.ConvertCoord(ref x, ref y, ref lon, ref lat, 1); return 0; });
                points[i] = new MapXLib.Point();
                points[i].Set(lon, lat);
            }
            // The double-click on the last point ends the shape.
            mouse("Down", pixels[pixels.Length - 1], 2);
            mouse("Up", pixels[pixels.Length - 1], 2);
            return points;
        }

        private static string found()
        {
            return ProgramFixture.Ui(() =>
            {
                string rows = "";
                foreach (ListViewItem item in FormFindArea.getForm().listView2.Items)
                    rows += item.Text + "|" + item.SubItems[3].Text + "|" + item.Tag + ";";
                FormFindArea.getForm().Close();
                return rows;
            });
        }

        [Fact]
        public void ARectangleDrawnWithTool502ListsTheVehicleInsideItWithThePlaceTheGeosetNames()
        {
            placeCars();
            tool(502);
            // The drag spans 116.386–116.396 by 39.905–39.915, which holds Cars[0] at 116.39 but
            // not Cars[1] at 116.4.
            mouse("Down", at(116.386, 39.915));
            mouse("Up", at(116.396, 39.905));
            Assert.Equal(ProgramFixture.Cars[0] + "|北京市北京城区西城区西长安街街道南长街|" + ProgramFixture.Sims[0] + ";", found());
        }

        [Fact]
        public void APolygonDrawnWithTool504ListsTheVehicleInsideIt()
        {
            placeCars();
            tool(504);
            // The square 116.398–116.405 by 39.905–39.916 holds Cars[1] at 116.4, 39.91 but not
            // Cars[0] at 116.39.
            poly(at(116.398, 39.905), at(116.405, 39.905), at(116.405, 39.916), at(116.398, 39.916));
            Assert.StartsWith(ProgramFixture.Cars[1] + "|北京市北京城区东城区东华门街道南池子", found());
            Assert.DoesNotContain(ProgramFixture.Cars[0], found());
        }

        [Fact]
        public void EachMeasureWithTool501AddsItsOwnSegmentLengths()
        {
            placeCars();
            tool(501);
            // A one-segment measure comes first. The second measure's text must hold only its own
            // two segments, so the sum has to start over for each measure.
            poly(new System.Drawing.Point(50, 50), new System.Drawing.Point(150, 50));
            tool(501);
            MapXLib.Point[] p = poly(new System.Drawing.Point(50, 50), new System.Drawing.Point(150, 50), new System.Drawing.Point(150, 120));
            // Distance is taken as kilometres; for example, 0.5 + 0.25 gives "750.00米 ".
            double km = mapMain.Distance(p[0].X, p[0].Y, p[1].X, p[1].Y) + mapMain.Distance(p[1].X, p[1].Y, p[2].X, p[2].Y);
            Assert.Equal((km * 1000.0).ToString("0.00") + "米 ", map.getFrom().DisSumStr);
            // The total is also drawn as a templayer feature named by that text.
            Assert.NotNull(ProgramFixture.Ui(() => mapMain.Layers.Item("templayer").FindFeature(map.getFrom().DisSumStr)));
        }

        [Fact]
        public void EachRouteDrawnWithTool101CarriesOnlyItsOwnWidths()
        {
            placeCars();
            string text = "";
            // Two routes, width 70 and then 80. Only the second route's text is kept, and its
            // fifth field must be 80, not the first route's 70.
            foreach (string width in new[] { "70", "80" })
            {
                ProgramFixture.Ui(() => FormMain.getForm().toolStripTextBox1.Text = width);
                tool(101);
                System.Drawing.Point a = new System.Drawing.Point(50, 50), b = new System.Drawing.Point(150, 50);
                mouse("Down", a);
                mouse("Up", a);
                mouse("Down", b);
                mouse("Up", b);
                // Sent without waiting, since the double-click opens FormAreaSave, which would
                // block an Invoke.
                mouse("Down", b, 2, false);
                FormAreaSave save = null;
                ProgramFixture.Wait(() => (save = ProgramFixture.Ui(() => ProgramFixture.Find<FormAreaSave>())) != null);
                text = ProgramFixture.Ui(() => { save.Close(); return (string)typeof(FormAreaSave).GetField("areatext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(save); });
            }
            Assert.Equal("80", text.Split('&')[0].Split(',')[4]);
        }

        [Fact]
        public void ARectangleDrawnWithTool102AndNamedInFormAreaSaveIsKeptForTheVehicleAndSentToItsTerminal()
        {
            StreamReader terminal = placeCars();
            // Root, first group, first unit, first vehicle, i.e. Cars[0], whose SIM the saved row
            // must carry.
            ProgramFixture.Ui(() => frmCar.getForm().tvUserCar.SelectedNode = frmCar.getForm().tvUserCar.Nodes[0].Nodes[0].Nodes[0].Nodes[0]);
            tool(102);
            mouse("Down", at(116.386, 39.915));
            mouse("Up", at(116.396, 39.905), 1, false);
            FormAreaSave save = null;
            ProgramFixture.Wait(() => (save = ProgramFixture.Find<FormAreaSave>()) != null);
            using (new DialogCloser())
                ProgramFixture.Ui(() => { save.textBox1.Text = "西城停车场"; save.button1_Click(null, EventArgs.Empty); return 0; });

            // Exactly one saved row for Sims[0]. Its areatext lists lat and lon of the first
            // corner, then of the second, compared to 3 decimals because pixel rounding shifts the
            // converted points slightly.
            DataTable rows = publicVar.mySql.GetDataTable("select areamode,areatext from tcararea where simm=@s and areaname='西城停车场'", "a", new SqlParameter("@s", ProgramFixture.Sims[0]));
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("矩形区域", rows.Rows[0][0]);
            string[] edges = rows.Rows[0][1].ToString().Split(',');
            Assert.Equal(new[] { 39.915, 116.386, 39.905, 116.396 }, Array.ConvertAll(edges, s => Math.Round(double.Parse(s), 3)));
            string line;
            // Skips other packets until BM21; if none comes, the 20 s ReceiveTimeout ends the
            // ReadLine with an exception.
            while (!(line = terminal.ReadLine()).Contains("BM21")) { }
            Assert.Equal("*HQ," + ProgramFixture.Sims[0] + ",BM21,1,西城停车场,(" + rows.Rows[0][1] + "),#", line);
        }

        [Fact]
        public void TrackReplayListsTheStoredPositionsBetweenTwoTimesAcrossMonthTablesAndStepsTheVehicleAlongThem()
        {
            string car = ProgramFixture.Cars[1];
            foreach (string month in new[] { "202510", "202511" })
                publicVar.mySql.runSQl1("create table HISTORYINFO" + month + " (vehicleno nvarchar(50), alarmtime datetime, LONGITUDE float, LATITUDE float, SPEED float, DIRECTION int, STATUS nvarchar(500))");
            // Each row is month|time|lon, inserted out of time order. The range 23:00 on 31 Oct to
            // 01:00 on 1 Nov keeps 23:30 (116.4), 23:50 (116.41) and 00:10 (116.42) from both
            // tables and drops 22:00.
            string[] rows = { "202510|2025-10-31 22:00:00|116.38", "202511|2025-11-01 00:10:00|116.42", "202510|2025-10-31 23:30:00|116.4", "202510|2025-10-31 23:50:00|116.41" };
            foreach (string row in rows)
            {
                string[] f = row.Split('|');
                publicVar.mySql.runSQl1("insert into HISTORYINFO" + f[0] + "(vehicleno,alarmtime,LONGITUDE,LATITUDE,SPEED,DIRECTION,STATUS) values(@v,@t,@x,39.91,40,90,'S00')",
                    new SqlParameter("@v", car), new SqlParameter("@t", DateTime.Parse(f[1])), new SqlParameter("@x", double.Parse(f[2])));
            }
            string shown = ProgramFixture.Ui(() =>
            {
                FrmTrackReplay replay = new FrmTrackReplay();
                replay.Show();
                replay.comboBox1.Text = car;
                replay.dateTimePicker1.Value = new DateTime(2025, 10, 31, 23, 0, 0);
                replay.dateTimePicker2.Value = new DateTime(2025, 11, 1, 1, 0, 0);
                replay.button1_Click(null, EventArgs.Empty);
                // One tick moves the replay marker to the first point, 116.4.
                replay.timer1_Tick(null, EventArgs.Empty);
                string text = "";
                foreach (ListViewItem item in replay.listView1.Items) text += item.SubItems[1].Text + ",";
                text += mapMain.Layers.Item("templayer").FindFeature(car + "[回放]").CenterX + "," + (mapMain.Layers.Item("templayer").FindFeature("轨迹回放") != null);
                replay.Close();
                return text + "," + (mapMain.Layers.Item("templayer").FindFeature("轨迹回放") != null);
            });
            // The three times in order, then the marker's longitude, then the route feature
            // present while the window is open and absent after it closes.
            Assert.Equal("116.4,116.41,116.42,116.4,True,False", shown);
        }
    }
}
