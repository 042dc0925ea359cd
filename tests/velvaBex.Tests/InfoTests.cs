/*
 * Exercises the information-management forms of the running program: units, vehicles, vehicle
 * allocation, accounts and rights, passwords, and the device and city grids. Each test builds the
 * form itself and drives its handlers on the UI thread through ProgramFixture.Ui, often reaching
 * private members by reflection. It then checks the tables through mySql or the program's login.
 * Names carry tick so repeated runs against the same database do not collide, and tests that log
 * in as another account log back in as the fixture user at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using velvaBex.信息管理;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// The information-management screens against the SQL stand-in, on the running program's UI thread.
    /// </summary>
    [Collection("program")]
    public class InfoTests
    {
        /// <summary>
        /// Milliseconds of the current time modulo 100000, so 0 to 99999; one value is shared by
        /// every test in the class.
        /// </summary>
        private static readonly string tick = (DateTime.Now.Ticks / 10000 % 100000).ToString();

        private static int count(string sql)
        {
            return publicVar.mySql.GetDataTable(sql, "a").Rows.Count;
        }

        /// <summary>
        /// Depth-first search of a tree for a node with exactly this text.
        /// </summary>
        private static bool has(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
                if (n.Text == text || has(n.Nodes, text)) return true;
            return false;
        }

        /// <summary>
        /// Invokes a non-public instance handler by name with (null, EventArgs.Empty); a missing
        /// name makes GetMethod return null and the call throw.
        /// </summary>
        private static object call(object o, string method)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void AUnitAddedUnderTheRootTakesTheNextCodeInTheTreeTable()
        {
            string name = "单位" + tick;
            Assert.True(ProgramFixture.Ui(() =>
            {
                frmDept f = new frmDept();
                // Selecting the root node makes the new unit a direct child of it.
                f.treeView1.SelectedNode = f.treeView1.Nodes[0];
                f.textBox1.Text = name;
                f.button1_Click(null, EventArgs.Empty);
                // The tree is read after Dispose; the new unit must be among the root's children.
                f.Dispose();
                return has(f.treeView1.Nodes[0].Nodes, name);
            }));
            DataRow row = publicVar.mySql.GetRowRecord("select code,parentid from t_Tree where mytext='" + name + "'");
            // The code is the root's 01 plus two digits, and parentid is 01_.
            Assert.Matches("^01[0-9][0-9]$", row["code"].ToString());
            Assert.Equal("01_", row["parentid"]);
        }

        [Fact]
        public void AVehicleSavedByFormVehShowsInTheListAndTheTreeAndDeletingMovesItToTheCancelledList()
        {
            string car = "测V" + tick;
            using (new DialogCloser())
                ProgramFixture.Ui(() =>
                {
                    FormVeh veh = new FormVeh();
                    // Fills each row's value cell by the Tag of its first cell. treecode gets 01;
                    // SIM gets 1376 followed by tick padded to seven digits (tick 34567 gives
                    // 13760034567); Owers_Tel stays empty; NOTE gets the name plus .1; every other
                    // field gets the name itself.
                    foreach (DataGridViewRow r in ((DataGridView)typeof(FormVeh).GetField("dataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(veh)).Rows)
                        if (!r.IsNewRow) r.Cells[1].Value = "treecode".Equals(r.Cells[0].Tag) ? "01" : "SIM".Equals(r.Cells[0].Tag) ? "1376" + tick.PadLeft(7, '0') : "Owers_Tel".Equals(r.Cells[0].Tag) ? "" : "NOTE".Equals(r.Cells[0].Tag) ? car + ".1" : car;
                    call(veh, "button1_Click");
                    return 0;
                });
            Assert.Equal(1, count("select * from tcars where carcode='" + car + "' and NOTE='" + car + ".1'"));
            Assert.True(ProgramFixture.Ui(() =>
            {
                FormVehcileFull list = new FormVehcileFull();
                list.Show();
                // Refreshing the tree through the private menu handler must bring the new vehicle
                // into frmCar's tree.
                call(frmCar.getForm(), "刷新树ToolStripMenuItem_Click");
                bool shown = has(frmCar.getForm().tvUserCar.Nodes, car);
                // The grid row is found from the car's index in dt, relying on the grid rows
                // following dt's order.
                list.dataGridView1.CurrentCell = list.dataGridView1.Rows[list.dt.Rows.IndexOf(list.dt.Select("carcode='" + car + "'")[0])].Cells[1];
                list.delete();
                list.Close();
                // Passes only if the vehicle was in the tree and deleting took it out of the list.
                return shown && list.dt.Select("carcode='" + car + "'").Length == 0;
            }));
            Assert.Equal(1, ProgramFixture.Ui(() =>
            {
                FormVehcileFull list = new FormVehcileFull();
                // With the cancelled-vehicles title, the same form must list the deleted car
                // exactly once.
                list.Text = "注销车辆管理";
                list.Show();
                list.Close();
                return list.dt.Select("carcode='" + car + "'").Length;
            }));
        }

        [Fact]
        public void AVehicleAllocatedByFormCaruserJoinsTheAccountsVehicles()
        {
            string user = "cu" + tick;
            // A bare account with no vehicles, inserted directly.
            publicVar.mySql.runSQl1("insert into tusers(USERID,PSSWORD,userlevel,unitCode,unitname) values(@u,'pw','普通用户','01','监控中心')", new SqlParameter("@u", user));
            using (new DialogCloser())
                ProgramFixture.Ui(() =>
                {
                    FormCaruser f = new FormCaruser();
                    f.comboBox1.SelectedItem = user;
                    // Ticking the second vehicle must give the account exactly that one vehicle
                    // through tuserscars.
                    f.checkedListBox1.SetItemChecked(f.checkedListBox1.Items.IndexOf(ProgramFixture.Cars[1]), true);
                    f.button1_Click(null, EventArgs.Empty);
                    f.Dispose();
                    return 0;
                });
            DataTable cars = publicVar.mySql.GetDataTable("select t.carcode from tcars t,tuserscars b where t.carcode=b.carcode and b.userid='" + user + "'", "a");
            Assert.Equal(ProgramFixture.Cars[1], ((DataRow)Assert.Single(cars.Rows))[0]);
        }

        [Fact]
        public void AnAccountAddedByFormQuanxianLogsInWithTheRightsTicked()
        {
            string user = "qx" + tick;
            try
            {
                using (new DialogCloser())
                    ProgramFixture.Ui(() =>
                    {
                        FormQuanxian f = new FormQuanxian();
                        f.Show();
                        // add() starts a row and current() returns it; the filled columns and the
                        // ticked right are written by save().
                        f.add();
                        DataRow r = f.current();
                        r["USERID"] = user;
                        r["PSSWORD"] = "pw1";
                        r["userlevel"] = "普通用户";
                        r["unitCode"] = "01";
                        r["endtime"] = DateTime.Now.AddDays(100);
                        f.checkedListBox1.SetItemChecked(f.checkedListBox1.Items.IndexOf("车辆分配"), true);
                        f.save();
                        f.Close();
                        return 0;
                    });
                Assert.True(config.getConfig().isLogin(user, "pw1"));
                // userQuanxin holds the ticked rights, each followed by a comma.
                Assert.Equal("车辆分配,", publicVar.userQuanxin);
            }
            finally
            {
                // isLogin changes publicVar's current-user fields, so the fixture account is
                // logged in again whether or not the asserts pass.
                config.getConfig().isLogin(ProgramFixture.User, ProgramFixture.Password);
            }
        }

        [Fact]
        public void PasswordChangeRefusesAWrongOldPasswordThenTheNewOneLogsIn()
        {
            string user = "pw" + tick;
            publicVar.mySql.runSQl1("insert into tusers(USERID,PSSWORD,userlevel,unitCode,unitname) values(@u,'old','普通用户','01','监控中心')", new SqlParameter("@u", user));
            try
            {
                Assert.True(config.getConfig().isLogin(user, "old"));
                using (new DialogCloser())
                    Assert.Equal(1, ProgramFixture.Ui(() =>
                    {
                        setpsw f = new setpsw();
                        f.textBox1.Text = "wrong";
                        f.textBox2.Text = f.textBox3.Text = "new";
                        f.button1_Click(null, EventArgs.Empty);
                        // A wrong old password must leave the stored password unchanged; the
                        // second click, with the right old one, changes it.
                        int kept = count("select * from tusers where USERID='" + user + "' and PSSWORD='old'");
                        f.textBox1.Text = "old";
                        f.button1_Click(null, EventArgs.Empty);
                        f.Dispose();
                        return kept;
                    }));
                Assert.False(config.getConfig().isLogin(user, "old"));
                Assert.True(config.getConfig().isLogin(user, "new"));
            }
            finally
            {
                config.getConfig().isLogin(ProgramFixture.User, ProgramFixture.Password);
            }
        }

        [Fact]
        public void GridScreensInsertUpdateAndDeleteRowsAndThePickersHandBackTheChoice()
        {
            using (new DialogCloser())
                Assert.Equal("D" + tick + "|110000 北京市", ProgramFixture.Ui(() =>
                {
                    FormDeviceFull dev = new FormDeviceFull();
                    dev.Show();
                    dev.add();
                    dev.current()["gpsno"] = "X" + tick;
                    dev.save();
                    // Changing gpsno in dt and saving again must update the row, not add one.
                    dev.dt.Select("gpsno='X" + tick + "'")[0]["gpsno"] = "D" + tick;
                    dev.save();
                    FormDeviceShow show = new FormDeviceShow();
                    show.Show();
                    show.dataGridView1.CurrentCell = show.dataGridView1.Rows[show.dt.Rows.IndexOf(show.dt.Select("gpsno='D" + tick + "'")[0])].Cells[0];
                    // Saving FormDeviceShow on the chosen row hands its gpsno back in
                    // publicVar.chooseDevice.
                    show.save();
                    dev.dataGridView1.CurrentCell = dev.dataGridView1.Rows[dev.dt.Rows.IndexOf(dev.dt.Select("gpsno='D" + tick + "'")[0])].Cells[0];
                    // delete followed by save must remove the row from TDeviceMsg.
                    dev.delete();
                    dev.save();
                    dev.Close();
                    FormCity city = new FormCity();
                    city.Show();
                    // Saving FormCity without choosing a row hands back the code and name of its
                    // default row.
                    city.save();
                    return publicVar.chooseDevice + "|" + publicVar.CAreaCode + " " + publicVar.CAreaName;
                }));
            // The single-character wildcard covers both the X and the D names, so neither may
            // remain.
            Assert.Equal(0, count("select * from TDeviceMsg where gpsno like '_" + tick + "'"));
        }
    }
}
