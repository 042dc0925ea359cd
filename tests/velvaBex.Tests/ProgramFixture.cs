/*
 * Starts one shared running copy of the program for the UI tests. The constructor writes a user,
 * its two vehicles and their assignment, runs FormMain's message loop on its own STA thread,
 * submits the login form and waits for publicVar.loadForm. Tests then use Find, Ui and Wait to
 * reach forms on that thread.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// Starts the program once, as Program.Main does, and logs in through its login dialog as an
    /// ordinary account with two vehicles of its own and two menu rights.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public const string User = "tester", Password = "pw";
        public static readonly string[] Cars = { "测A00001", "测A00002" }, Sims = { "13700000001", "13700000002" };

        public ProgramFixture()
        {
            // The rows are written before the UI thread starts, so they already exist when the
            // login is checked.
            publicVar.mySql.runSQl1("insert into tusers(USERID,PSSWORD,userlevel,unitCode,unitname,quanxian) values(@u,@p,'普通用户','01','监控中心','车辆信息维护,车辆分配,车辆自动拍照')",
                new SqlParameter("@u", User), new SqlParameter("@p", Password));
            for (int i = 0; i < Cars.Length; i++)
            {
                publicVar.mySql.runSQl1("insert into tcars(carcode,ShowCARCODE,SIM,unitname,treecode,typepath,vehColor) values(@c,@c,@s,'监控中心','01','车辆\\货车','2')",
                    new SqlParameter("@c", Cars[i]), new SqlParameter("@s", Sims[i]));
                publicVar.mySql.runSQl1("insert into tuserscars(userid,carcode) values(@u,@c)", new SqlParameter("@u", User), new SqlParameter("@c", Cars[i]));
            }
            // WinForms needs an STA thread with its own message loop; as a background thread it
            // does not keep the test process alive.
            Thread ui = new Thread(() => Application.Run(FormMain.getForm()));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Form1 login = null;
            Wait(() => (login = Find<Form1>()) != null);
            // BeginInvoke queues the login on the UI thread without blocking here, and the
            // finished login is then detected by polling publicVar.loadForm.
            login.BeginInvoke(new MethodInvoker(() =>
            {
                login.txtUser.Text = User;
                login.txtPassword.Text = Password;
                login.btnOK_Click(null, EventArgs.Empty);
            }));
            Wait(() => publicVar.loadForm);
        }

        /// <summary>
        /// The exit question would wait for an answer when the test host closes the window at its end.
        /// </summary>
        public void Dispose()
        {
            // CreateDelegate binds the same instance and method as the subscribed handler, so the
            // delegates compare equal and -= removes it; the 0 only satisfies Ui's return type.
            Ui(() => { FormMain.getForm().FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), FormMain.getForm(), "FormMain_FormClosing"); return 0; });
        }

        public static T Find<T>() where T : Form
        {
            try
            {
                // If the UI thread opens or closes a form during the loop, enumeration throws
                // InvalidOperationException; the catch turns that into null, so Wait polls again.
                foreach (Form f in Application.OpenForms)
                    if (f is T) return (T)f;
            }
            catch (InvalidOperationException)
            {
            }
            return null;
        }

        public static T Ui<T>(Func<T> f)
        {
            return (T)FormMain.getForm().Invoke(f);
        }

        public static void Wait(Func<bool> done)
        {
            // Checks every 100 ms for up to 60 seconds; on timeout Assert.True throws.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// Classes marked [Collection("program")] share this one fixture and do not run in parallel
    /// with each other.
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
