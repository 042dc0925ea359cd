/*
 * Checks the main window after login: the vehicle tree built from the account's rows, the status
 * bar, which menu items the account's rights allow, that a cancelled map export leaves no file,
 * and that closing asks first. Every control is read on the window's thread through
 * ProgramFixture.Ui. The one test that adds database rows removes them and reloads the tree in
 * finally, so the other tests see the usual tree.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace velvaBex.Tests
{
    [Collection("program")]
    public class MainWindowTests
    {
        [Fact]
        public void TheTreeHoldsTheAccountsVehiclesUnderTheirUnitAndTheStatusNamesTheUser()
        {
            string unit = ProgramFixture.Ui(() =>
            {
                TreeNode unitNode = null;
                // Units sit two levels below the root, under type groups; the loop keeps the last
                // unit that holds exactly two vehicles.
                foreach (TreeNode type in frmCar.getForm().tvUserCar.Nodes[0].Nodes)
                    foreach (TreeNode n in type.Nodes)
                        if (n.Nodes.Count == 2) unitNode = n;
                // Yields "unit:car=tag,car=tag", where each vehicle node's Tag is its SIM.
                return unitNode.Text + ":" + unitNode.Nodes[0].Text + "=" + unitNode.Nodes[0].Tag + "," + unitNode.Nodes[1].Text + "=" + unitNode.Nodes[1].Tag;
            });
            Assert.Equal("监控中心[2辆]:测A00001=13700000001,测A00002=13700000002", unit);
            Assert.Contains(ProgramFixture.User, ProgramFixture.Ui(() => FormMain.getForm().toolStripStatusLabel4.Text));
        }

        [Fact]
        public void TheTreeListsAOneCharacterTypeAsItsOwnGroupAndEmptyOrMissingTypesUnderOne()
        {
            // One path whose last segment is the single character X, one empty path, and one null
            // path stored as DBNull.
            string[] types = { "车辆\\X", "", null };
            try
            {
                for (int i = 0; i < types.Length; i++)
                {
                    // i = 0..2 gives cars 测T00000..测T00002 with SIMs 13700000100..13700000102.
                    publicVar.mySql.runSQl1("insert into tcars(carcode,ShowCARCODE,SIM,unitname,typepath) values(@c,@c,@s,'监控中心',@t)",
                        new SqlParameter("@c", "测T0000" + i), new SqlParameter("@s", "1370000010" + i), new SqlParameter("@t", (object)types[i] ?? DBNull.Value));
                    // Linking each car to the logged-in account is what lets loadABC place it in
                    // the tree.
                    publicVar.mySql.runSQl1("insert into tuserscars(userid,carcode) values(@u,@c)", new SqlParameter("@u", ProgramFixture.User), new SqlParameter("@c", "测T0000" + i));
                }
                string groups = ProgramFixture.Ui(() =>
                {
                    frmCar.getForm().loadABC();
                    // The leading and trailing commas make Contains match whole group names only.
                    string s = ",";
                    foreach (TreeNode n in frmCar.getForm().tvUserCar.Nodes[0].Nodes) s += n.Text + ",";
                    return s;
                });
                Assert.Contains(",X[1辆],", groups);
                Assert.Contains(",公安车辆[2辆],", groups);
                // An equal first and last index means 公安车辆 appears once, so the empty and the null
                // path share one group of 2.
                Assert.Equal(groups.IndexOf("公安车辆"), groups.LastIndexOf("公安车辆"));
            }
            finally
            {
                // Link rows go first, then the cars, both matched by the test prefix.
                publicVar.mySql.runSQl1("delete from tuserscars where carcode like '测T0000%'");
                publicVar.mySql.runSQl1("delete from tcars where carcode like '测T0000%'");
                ProgramFixture.Ui(() => { frmCar.getForm().loadABC(); return 0; });
            }
        }

        /// <summary>
        /// Looks only one level into each top menu and returns null when no item has the text, so a
        /// caller's property access then throws.
        /// </summary>
        private static ToolStripItem menuItem(string text)
        {
            foreach (ToolStripMenuItem top in FormMain.getForm().menuStrip1.Items)
                foreach (ToolStripItem item in top.DropDownItems)
                    if (item.Text == text) return item;
            return null;
        }

        [Fact]
        public void AnAccountSeesOnlyTheMenuItemsItHasTheRightTo()
        {
            // A granted item must be both available and enabled; a denied one neither.
            Assert.True(ProgramFixture.Ui(() => menuItem("车辆信息维护").Available && menuItem("车辆分配").Enabled));
            Assert.False(ProgramFixture.Ui(() => menuItem("用户管理").Available || menuItem("用户管理").Enabled));
            Assert.False(ProgramFixture.Ui(() => menuItem("拍照").Available || menuItem("拍照").Enabled));
        }

        [Fact]
        public void ACancelledMapExportWritesNoFile()
        {
            // Ticks make the file name unique for each run.
            string file = Path.Combine(Path.GetTempPath(), "export" + DateTime.Now.Ticks + ".bmp");
            bool done = false;
            ProgramFixture.Ui(() =>
            {
                FormMain main = FormMain.getForm();
                ((SaveFileDialog)typeof(FormMain).GetField("saveFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).FileName = file;
                // BeginInvoke lets Ui return before the handler opens its dialog, leaving the test
                // thread free to find and close it. done turns true only after the handler
                // returns.
                main.BeginInvoke(new MethodInvoker(() =>
                {
                    typeof(FormMain).GetMethod("toolStripButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                    done = true;
                }));
                return 0;
            });
            Form dialog = null;
            ProgramFixture.Wait(() => (dialog = ProgramFixture.Ui(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Text == "导出地图为...") return f;
                return null;
            })) != null);
            // Closing the dialog window plays the user cancelling.
            dialog.Invoke(new MethodInvoker(dialog.Close));
            ProgramFixture.Wait(() => ProgramFixture.Ui(() => done));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ClosingAsksBeforeItExits()
        {
            using (DialogCloser closer = new DialogCloser())
            {
                ProgramFixture.Ui(() => { FormMain.getForm().Close(); return 0; });
                ProgramFixture.Wait(() => closer.Texts.Length > 0);
                Assert.Contains("提示", closer.Texts);
            }
            // Once the question is dismissed, the window must still be shown and not disposed.
            Assert.True(ProgramFixture.Ui(() => FormMain.getForm().Visible && !FormMain.getForm().IsDisposed));
        }
    }
}
