using System;
using System.Data;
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
            Assert.False(config.getConfig().isLogin("admin' or '1'='1", "x' or '1'='1"));
            Assert.Equal(before, logins("admin"));
        }

        [Fact]
        public void AccountWhoseTermHasPassedIsRefused()
        {
            string user = "expired" + Environment.TickCount;
            publicVar.mySql.runSQl1("insert into tusers(USERID,PSSWORD,userlevel,unitCode,unitname,quanxian,endtime) values(@u,'pw','普通用户','01','监控中心','',@t)",
                new SqlParameter("@u", user), new SqlParameter("@t", DateTime.Now.AddDays(-2)));
            publicVar.timeflag = true;
            using (DialogCloser closer = new DialogCloser())
            {
                Assert.False(config.getConfig().isLogin(user, "pw"));
                Assert.Contains("温馨提示", closer.Texts);
            }
            Assert.Equal(0, logins(user));
        }

        [Fact]
        public void TheTsqlFormsOfTheVehicleTreeRunOnTheStandIn()
        {
            string hist = "HISTORYINFO" + DateTime.Now.ToString("yyyyMM");
            publicVar.mySql.runSQl1("insert into tcars(carcode,ShowCARCODE,SIM,unitname,treecode,typepath) values('津C00001','津C00001','13900000001','监控中心','01',@p)",
                new SqlParameter("@p", "货车\\危险品"));
            publicVar.mySql.runSQl1("insert into " + hist + "(vehicleno,alarmtime,LONGITUDE,LATITUDE,SPEED,DIRECTION,STATUS) values('津C00001',@t,117.2,39.1,30,90,'S07')",
                new SqlParameter("@t", DateTime.Now.AddMinutes(-5)));
            publicVar.mySql.runSQl1("insert into " + hist + "(vehicleno,alarmtime,LONGITUDE,LATITUDE,SPEED,DIRECTION,STATUS) values('津C00001',@t,117.3,39.2,40,180,'S00')",
                new SqlParameter("@t", DateTime.Now.AddMinutes(-1)));

            DataRow last = publicVar.mySql.GetRowRecord("select top 1 * from " + hist + " where vehicleno='津C00001' AND SPEED<250 order by alarmtime desc");
            Assert.Equal("117.3", last["LONGITUDE"].ToString());
            DataTable types = publicVar.mySql.GetDataTable("select substring(typepath,CHARINDEX('\\',typepath)+1,len (typepath)) as lx from tcars where carcode='津C00001'", "a");
            Assert.Equal("危险品", types.Rows[0]["lx"]);
        }

        [Fact]
        public void ParameterisedInsertAndSelectRoundTrip()
        {
            string text = "O'Neil 测试 " + Guid.NewGuid();
            Assert.True(UserFun.insertlog(text));
            DataTable rows = publicVar.mySql.GetDataTable("select Userid, actiontime from tuserlog where Actionstate='" + text.Replace("'", "''") + "'", "a");
            Assert.Equal(1, rows.Rows.Count);
            Assert.True(DateTime.Now - (DateTime)rows.Rows[0]["actiontime"] < TimeSpan.FromMinutes(1));
        }
    }
}
