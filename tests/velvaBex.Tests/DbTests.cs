/*
 * Checks config.isLogin and the mySql helper against the SQL Server database. It covers which
 * credentials are accepted, what a login writes to tuserlog and the publicVar fields, and how
 * query failures surface as message boxes while the connection stays usable.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace velvaBex.Tests
{
    /// <summary>
    /// The login and mySQL against the SQL Server stand-in that test.sh starts.
    /// </summary>
    public class DbTests
    {
        private static int logins(string user)
        {
            // Counts tuserlog rows for a user; a successful login adds one and a refused one adds
            // none.
            return int.Parse(publicVar.mySql.GetDataTable("select count(*) from tuserlog where Userid='" + user + "'", "a").Rows[0][0].ToString());
        }

        [Fact]
        public void SeededAdministratorLogsInAndTheLoginIsLogged()
        {
            int before = logins("admin");
            Assert.True(config.getConfig().isLogin("admin", "admin"));
            Assert.Equal("管理员", publicVar.quanxian);
            Assert.Equal("监控中心", publicVar.unitname);
            Assert.Equal(before + 1, logins("admin"));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            int before = logins("admin");
            Assert.False(config.getConfig().isLogin("admin", "wrong"));
            // Credentials with quotes and an always-true or clause must be refused like any wrong
            // password.
            Assert.False(config.getConfig().isLogin("admin' or '1'='1", "x' or '1'='1"));
            Assert.Equal(before, logins("admin"));
        }

        [Fact]
        public void AccountWhoseTermHasPassedIsRefused()
        {
            // TickCount gives a new user name on each run.
            string user = "expired" + Environment.TickCount;
            publicVar.mySql.runSQl1("insert into tusers(USERID,PSSWORD,userlevel,unitCode,unitname,quanxian,endtime) values(@u,'pw','普通用户','01','监控中心','',@t)",
                new SqlParameter("@u", user), new SqlParameter("@t", DateTime.Now.AddDays(-2)));
            publicVar.timeflag = true;
            using (DialogCloser closer = new DialogCloser())
            {
                // An account whose endtime passed two days ago must be refused, with a box titled
                // 温馨提示 and no log row.
                Assert.False(config.getConfig().isLogin(user, "pw"));
                Assert.Contains("温馨提示", closer.Texts);
            }
            Assert.Equal(0, logins(user));
        }

        [Fact]
        public void ARowWithoutACoordinateLeavesTheConnectionUsable()
        {
            using (new DialogCloser())
            {
                // An empty third column must make ReadQuery return null, and the next query on the
                // same connection must still work.
                Assert.Null(publicVar.mySql.ReadQuery("select 'a','b','','39.9'"));
                Assert.NotNull(publicVar.mySql.GetDataTable("select 1", "a"));
            }
        }

        [Fact]
        public void AFailedStatementIsSaid()
        {
            using (DialogCloser closer = new DialogCloser())
            {
                publicVar.mySql.ExecuteSQL("insert into tuserlog(nosuchcolumn) values(1)");
                // The call returns normally; the failure shows only as a message box, whose OK
                // button text the closer records.
                Assert.Contains("OK", closer.Texts);
            }
        }
    }
}
