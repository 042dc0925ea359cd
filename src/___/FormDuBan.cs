/*
 * Shows one alarm supervision record as read-only text. It reads the row with the given alarmid
 * from tableName and translates the coded fields through MsgType.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    /// <summary>
    /// 一条报警督办及本平台的处理结果，读自 alarmmsgyyyyMM
    /// </summary>
    public class FormDuBan : Form
    {
        private TextBox textBox1;
        private MsgType mt = new MsgType();

        public FormDuBan(string alarmid, string tableName)
        {
            InitializeComponent();
            this.Text = "报警督办 [" + alarmid + "]";
            DataTable dt = publicVar.mySql.GetDataTable("select * from " + tableName + " where alarmid=@id", tableName, new SqlParameter("@id", alarmid));
            // With no matching row, the title is set but the text box stays empty.
            if (dt == null || dt.Rows.Count < 1)
                return;
            // If several rows share the alarmid, only the first is shown.
            DataRow dr = dt.Rows[0];
            string[] deal = { "处理中", "已处理完毕", "不作处理", "将来处理" };
            string result = dr["dealResult"].ToString();
            // A dealResult of "1" shows 已处理完毕; anything other than a single digit 0–3, including
            // an empty value, shows 未处理.
            textBox1.Text = "报警督办Id：" + alarmid + "\r\n车牌号码：" + dr["vehicleno"] + "\r\n车牌颜色：" + mt.GetvhlColor(dr["vhlColor"].ToString())
                + "\r\n报警信息来源：" + mt.GetwarnSrc(dr["warnSrc"].ToString()) + "\r\n报警类型：" + mt.GetBS16(dr["warnType"].ToString())
                + "\r\n报警时间：" + dr["warnTime"] + "\r\n督办级别：" + dr["supervisionLevel"] + "\r\n督办人：" + dr["superVisor"]
                + "\r\n督办联系电话：" + dr["superVisorTel"] + "\r\n督办联系Email：" + dr["superVisorEmail"] + "\r\n督办截止时间：" + dr["finishTime"]
                + "\r\n处理结果：" + (result.Length == 1 && "0123".Contains(result) ? deal[int.Parse(result)] : "未处理") + "\r\n处理时间：" + dr["dealTime"];
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            // 
            // FormDuBan
            // 
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.textBox1);
            this.ResumeLayout(false);
        }
    }
}
