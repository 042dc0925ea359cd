/*
 * Checks a user name and password against the tusers table, copies the matching row into shared
 * publicVar fields, warns about an approaching or past account end date and records the login in
 * tuserlog. It also pushes one command to a list of SIM numbers over the userSock connection.
 * getConfig hands out one shared instance.
 */
using System;

namespace velvaBex
{
	class config
	{
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a quoted SQL literal: a'b
        /// becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string sqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Succeeds only when exactly one row matches and the tuserlog insert also succeeds; zero
        /// or several rows give false without any message.
        /// </summary>
        public bool isLogin(string name, string pwd)
        {
            try
            {
                string sql = "Select * from tusers where USERID='" + sqlText(name) + "' and PSSWORD='" + sqlText(pwd) + "'";
                System.Data.DataSet ds = publicVar.mySql.GetDataSet(sql, "aa");
                int count = ds.Tables[0].Rows.Count;
                if (count == 1)
                {
                    publicVar.quanxian = ds.Tables[0].Rows[0]["userlevel"].ToString();
                    publicVar.loginname = name;
                    publicVar.loginTime = DateTime.Now.ToString();
                    publicVar.userid = name;
                    publicVar.qydm = ds.Tables[0].Rows[0]["unitCode"].ToString();
                    publicVar.unitname = ds.Tables[0].Rows[0]["unitname"].ToString();
                    publicVar.userQuanxin = ds.Tables[0].Rows[0]["quanxian"].ToString().Trim();
                    try
                    {
                        publicVar.endtime = DateTime.Parse(ds.Tables[0].Rows[0]["endtime"].ToString().Trim());
                    }
                    catch
                    {
                        // An end date that cannot be parsed clears timeflag, which skips the
                        // expiry check below.
                        publicVar.timeflag = false;
                    }

                    try
                    {
                        if (publicVar.timeflag)
                        {
                            DateTime time1 = DateTime.Now;
                            TimeSpan ts1 = publicVar.endtime.Subtract(time1);
                            // TimeSpan.Days truncates toward zero, so an end date ten hours in the
                            // past gives Days 0: the user gets the 0-day warning and is still let
                            // in. Only an end date a full day or more in the past refuses the
                            // login.
                            if (ts1.Days < 0)
                            {
                                System.Windows.Forms.MessageBox.Show("用户" + publicVar.loginname + "的使用期限已经到期,请联系管理员！", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return false;
                            }
                            else if (ts1.Days <= 30 && ts1.Days >= 0)
                            {
                                System.Windows.Forms.MessageBox.Show("用户" + publicVar.loginname + "的使用期限只剩 " + ts1.Days + " 天到期,请及时联系管理员以免造成使用中的不便", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch {
                        return false;
                    }

                    // online is set only for levels other than the ordinary-user label; otherwise
                    // it keeps whatever value it already had.
                    if (!publicVar.quanxian.Equals("普通用户"))
                        publicVar.online = true;
                    string sql2 = "insert into tuserlog(Userid,actiontime,Actionstate) values('"
                        + sqlText(name) + "',getdate(),'登录')";
                    if (publicVar.mySql.runSQl(sql2))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                    return false;
            }
            catch (Exception ee)
            {
                // loginname set tells Form1 that the refusal is said here, not a wrong password.
                publicVar.loginname = name;
                publicVar.ini.inFile("err.txt", "isLogin" + ee.Message);
                System.Windows.Forms.MessageBox.Show("登录时发生错误：" + ee.Message, "提示");
                return false;
            }
        }

        public void inOrderMsg(string order, System.Collections.ArrayList Csim, string type)
        {
            try
            {
                //将所有车辆SIM卡对应的order命令转发出去
                for (int i = 0; i < Csim.Count; i++)
                {
                    // Each SIM gets its own line in the form *HQ,<sim>,<order>,( |),#. mysendb
                    // returns false rather than throwing when the connection is down, so the loop
                    // still runs to the end.
                    userSock.getUserSock().mysendb("*HQ," + Csim[i].ToString() + "," + order + ",( |),#");
                }


            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }




        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static config getConfig()
        {
            if (cf == null)
                cf = new config();

            return cf;
        }



        public static config cf = null;

        public config()
        {


        }
	}
}
