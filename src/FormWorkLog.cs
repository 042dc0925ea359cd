/*
 * Work-log report built on TjForm: the constructor fills the user list, and query() returns
 * tuserlog rows between the two date pickers, ordered by action time.
 */
using System.Data;
using System.Data.SqlClient;
using velvaBex.查询统计;

namespace velvaBex
{
    /// <summary>
    /// 用户操作日志：时间段内的 tuserlog，管理员可看所有用户，其他用户只看自己的
    /// </summary>
    public class FormWorkLog : TjForm
    {
        public FormWorkLog()
        {
            this.Text = "用户操作日志";
            lblCar.Text = "用户：";
            // Admins get "全部" plus every USERID, others only their own login name; either way
            // index 0 exists for the next line.
            if (publicVar.quanxian.Equals("管理员"))
            {
                cmbCar.Items.Add("全部");
                foreach (DataRow dr in publicVar.mySql.GetDataTable("select USERID from tusers order by USERID", "u").Rows)
                    cmbCar.Items.Add(dr[0].ToString());
            }
            else
                cmbCar.Items.Add(publicVar.loginname);
            cmbCar.SelectedIndex = 0;
        }

        protected override DataTable query()
        {
            // The Userid filter is appended only when car() is not null, yet @u is passed to the
            // query every time.
            return publicVar.mySql.GetDataTable("select Userid as 用户,actiontime as 操作时间,Actionstate as 操作内容 from tuserlog where actiontime between @begin and @end"
                + (car() == null ? "" : " and Userid=@u") + " order by actiontime", "log",
                new SqlParameter("@begin", dtpBegin.Value), new SqlParameter("@end", dtpEnd.Value), new SqlParameter("@u", cmbCar.Text));
        }
    }
}
