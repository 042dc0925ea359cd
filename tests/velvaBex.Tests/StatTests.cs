/*
 * Checks the statistics screens against fixed rows. The constructor writes a month table of
 * positions, logs, terminal settings and online status for the tester's vehicles and for 测B00009
 * of another account. Each test opens a screen on the UI thread through run, sets vehicle and
 * span, presses query and compares the flattened grid. The expected rows show that only vehicles
 * assigned to the logged-in account are counted.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using velvaBex.查询统计;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// The 查询统计 screens on rows written here: November 2026 positions of the tester's two vehicles
    /// and of another account's vehicle (no table for October), logs, stored terminal settings.
    /// </summary>
    [Collection("program")]
    public class StatTests
    {
        private const string OtherCar = "测B00009", OtherSim = "13700000009";
        private static readonly DateTime Nov = new DateTime(2026, 11, 1);
        private static bool written;

        public StatTests()
        {
            // xUnit builds a new instance for every test, so the static flag under the lock lets
            // only the first instance write the rows.
            lock (typeof(StatTests))
            {
                if (written) return;
                written = true;
                sql("insert into tcars(carcode,SIM,unitname) values(@c,@s,'其他单位')", "@c", OtherCar, "@s", OtherSim);
                sql("insert into tuserscars(userid,carcode) values('stat_other',@c)", "@c", OtherCar);
                // Only the November table is created, so spans that begin in September or October
                // have no table for those months.
                sql("create table HISTORYINFO202611 (vehicleno nvarchar(50), alarmtime datetime, LONGITUDE float, LATITUDE float, SPEED float, DIRECTION int, STATUS nvarchar(500))");
                position(ProgramFixture.Cars[0], "2026-11-02 10:00:00", 39.0, "S00,FB2T9=50");
                position(ProgramFixture.Cars[0], "2026-11-02 10:10:00", 39.1, "S01,FB2T9=45");
                position(ProgramFixture.Cars[0], "2026-11-03 09:00:00", 39.2, "S00,FB2T9=40");
                position(ProgramFixture.Cars[1], "2026-11-05 09:00:00", 39.0, "S00,FB1T9=100");
                position(ProgramFixture.Cars[1], "2026-11-05 10:00:00", 39.5, "S00,FB1T9=130");
                position(OtherCar, "2026-11-02 10:00:00", 39.0, "S01");
                position(OtherCar, "2026-11-02 11:00:00", 39.9, "S01");
                sql("insert into tuserlog(Userid,actiontime,Actionstate) values(@u,'2026-11-02 08:00:00','测试操作'),('stat_other','2026-11-02 08:00:00','其他操作')", "@u", ProgramFixture.User);
                sql("insert into tcarset(sim,paraid,paravalue,settime) values(@s,'P1','30','2026-11-02 08:00:00'),(@o,'P1','99','2026-11-02 08:00:00')", "@s", ProgramFixture.Sims[0], "@o", OtherSim);
                sql("insert into TVhlStatus(vehicleno,sim,status) values(@c,@s,1)", "@c", OtherCar, "@s", OtherSim);
            }
        }

        private static void sql(string text, params object[] nameValues)
        {
            // Arguments come as name, value pairs; with an odd count, the integer division drops
            // the last one.
            SqlParameter[] ps = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < ps.Length; i++) ps[i] = new SqlParameter((string)nameValues[2 * i], nameValues[2 * i + 1]);
            // The statement goes through ProgramFixture.Ui, so it runs on FormMain's thread.
            ProgramFixture.Ui(() => publicVar.mySql.runSQl1(text, ps));
        }

        private static void position(string car, string time, double lat, string status)
        {
            // Longitude 116.0, speed 30 and direction 0 are fixed, so the rows differ only in
            // vehicle, time, latitude and status.
            sql("insert into HISTORYINFO202611(vehicleno,alarmtime,LONGITUDE,LATITUDE,SPEED,DIRECTION,STATUS) values(@v,@t,116.0,@lat,30,0,@s)",
                "@v", car, "@t", DateTime.Parse(time), "@lat", lat, "@s", status);
        }

        /// <summary>
        /// The screen's rows after 查询 ("a|b;c|d"), or its message when it found none.
        /// </summary>
        private static string run(Func<TjForm> make, string item, DateTime begin, DateTime end)
        {
            return ProgramFixture.Ui(() =>
            {
                using (TjForm f = make())
                {
                    // A null item leaves the vehicle box as the screen set it.
                    if (item != null) f.cmbCar.SelectedItem = item;
                    f.dtpBegin.Value = begin;
                    f.dtpEnd.Value = end;
                    f.btnQuery_Click(null, EventArgs.Empty);
                    return rows(f);
                }
            });
        }

        private static string rows(TjForm f)
        {
            DataTable dt = (DataTable)f.dataGridView1.DataSource;
            // An empty result returns the message label, such as 没有符合条件的记录, instead of rows.
            if (dt.Rows.Count < 1) return f.lblMsg.Text;
            // DateTime cells are cut to minutes, so 2026-11-02 08:00:00 becomes 2026-11-02 08:00;
            // columns held as strings, like the alarm time, keep their seconds.
            return string.Join(";", dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm") : v.ToString()))));
        }

        [Fact]
        public void MileageFuelAlarmsAndOnlineRateOverTheSpansMonthsCountTheAccountsVehiclesOnly()
        {
            using (DialogCloser d = new DialogCloser())
            {
                // The span begins in October, which has no table, and ends after the last November
                // position.
                DateTime from = new DateTime(2026, 10, 15), to = new DateTime(2026, 11, 30, 23, 59, 59);
                // For 测A00001 the latitudes 39.0, 39.1 and 39.2 make two steps of 0.1, and 22.24
                // is two steps of 11.12; the daily rows below give 11.12 for each of its two days.
                Assert.Equal("测A00001|22.24|3;测A00002|30|2", run(() => new Formlctj(), "全部", from, to));
                // The second figure, 10 for 测A00001, matches its FB2T9 values falling from 50 to
                // 40, by 5 on each day.
                Assert.Equal("测A00001|22.24|10;测A00002|30|0", run(() => new frmchelcyh(), null, from, to));
                Assert.Equal("2026-11-02|11.12|5;2026-11-03|11.12|5", run(() => new frmyuelcyh(), "测A00001", Nov, Nov));
                // Only the S01 row of 测A00001 is reported, because the S01 rows of 测B00009 belong
                // to stat_other.
                Assert.Equal("测A00001|2026-11-02 10:10:00|劫警|116|39.1|30", run(() => new FormAlarm(), "全部", from, to));
                // Both of the account's two vehicles are counted, which gives 100.00% for its
                // unit.
                Assert.Equal("监控中心|2|2|100.00%", run(() => new OnlineTjForm(), null, from, to));
                Assert.Equal("", d.Texts);
            }
        }

        [Fact]
        public void LogTerminalSettingsVehicleDetailsAndOnlineVehiclesShowTheAccountsOnly()
        {
            using (DialogCloser d = new DialogCloser())
            {
                Assert.Equal("tester|2026-11-02 08:00|测试操作", run(() => new FormWorkLog(), null, Nov, Nov.AddMonths(1)));
                Assert.Equal("P1|终端心跳发送间隔(s)|30|2026-11-02 08:00", run(() => new CarSet(), "测A00001", Nov, Nov));
                // A setting is stored only for the first SIM, so the second vehicle gets the
                // empty-result message.
                Assert.Equal("没有符合条件的记录", run(() => new CarSet(), "测A00002", Nov, Nov));
                Assert.DoesNotContain(OtherCar, ProgramFixture.Ui(() => { using (CarSet f = new CarSet()) return string.Join(",", f.cmbCar.Items.Cast<string>()); }));
                Assert.Equal("测A00001", ProgramFixture.Ui(() =>
                {
                    using (frmCarMsg f = new frmCarMsg())
                    {
                        // Both SIMs are given, yet the first field of the first row is the
                        // tester's vehicle.
                        f.carCode = new ArrayList { ProgramFixture.Sims[0], OtherSim };
                        f.Show();
                        return rows(f).Split('|')[0];
                    }
                }));
                // Marks 测A00001 online by updating its TVhlStatus row if one exists and inserting
                // one otherwise.
                sql("update TVhlStatus set status=1 where vehicleno=@c; insert into TVhlStatus(vehicleno,sim,status) select @c,@s,1 where not exists (select 1 from TVhlStatus where vehicleno=@c)",
                    "@c", ProgramFixture.Cars[0], "@s", ProgramFixture.Sims[0]);
                string online = ProgramFixture.Ui(() => { using (onLineMsgFrom f = new onLineMsgFrom()) return rows(f); });
                Assert.Contains(ProgramFixture.Cars[0] + "|" + ProgramFixture.Sims[0], online);
                // The constructor marked 测B00009 online, but it belongs to another account, so it
                // must not appear.
                Assert.DoesNotContain(OtherCar, online);
                Assert.Equal("", d.Texts);
            }
        }

        [Fact]
        public void AnEmptySpanSaysSo()
        {
            DateTime from = new DateTime(2026, 9, 1), to = new DateTime(2026, 11, 1, 23, 0, 0);
            // Every position lies on or after 2 November and the span stops at 1 November 23:00,
            // so Formlctj finds no rows.
            Assert.Equal("没有符合条件的记录", run(() => new Formlctj(), null, from, to));
        }
    }
}
