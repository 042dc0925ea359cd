/*
 * Shows the alarm supervision entries held in the shared publicVar.alarmSV table and lets the user
 * answer or inspect the selected one. A single window is handed out by getForm, and initForm must
 * be called to fill it, since the Load handler does nothing. Each of the four status menu items
 * looks up the vehicle's ReceiveMsg in publicVar.ReceiveInfo by plate number, builds a BS1601
 * reply and sends it through userSock.us.mysendb. Double-clicking a row shows the entry's details,
 * and the view menu item opens FormDuBan for that alarm.
 */
using System;
using System.Windows.Forms;

namespace velvaBex.交通部
{
    public partial class FormalarmSuperVisor : Form
    {
        public FormalarmSuperVisor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The one shared window; getForm builds a new one when it is missing or has been closed
        /// and disposed.
        /// </summary>
        private static FormalarmSuperVisor frm;

        /// <summary>
        /// Callers always get the same live window, so calling initForm on the result refreshes the
        /// window already on screen.
        /// </summary>
        public static FormalarmSuperVisor getForm()
        {
            if (frm == null || frm.IsDisposed) frm = new FormalarmSuperVisor();
            return frm;
        }

        private void FormalarmSuperVisor_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the list from publicVar.alarmSV, one row per entry, with subitems in the same
        /// order as the four column headers. If an entry's value is not an alarmSuperVisor, the
        /// cast throws and filling stops, leaving only the earlier rows. The error goes only to the
        /// console.
        /// </summary>
        public void initForm()
        {
            try
            {
                // Cleared first so that repeated calls do not duplicate rows.
                listView1.Items.Clear();
                alarmSuperVisor asv;
                ListViewItem item;
                foreach (System.Collections.DictionaryEntry de in publicVar.alarmSV)
                {
                    asv = (alarmSuperVisor)de.Value;
                    item = new ListViewItem();
                    item.Text = asv.alarmId;
                    item.SubItems.Add(asv.vhlNo);
                    item.SubItems.Add(asv.supervisionLevel);
                    item.SubItems.Add(asv.warnSrc);
                    listView1.Items.Add(item);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        private void 企业平台对上级平台下发的报警督办指令的响应ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            string alarmid = this.listView1.SelectedItems[0].Text.Trim();
            string vhlNo = this.listView1.SelectedItems[0].SubItems[1].Text.Trim();
            // The second column holds the plate number, which is the key into ReceiveInfo. With no
            // matching entry, nothing is built.
            velvaBex.交通部.ReceiveMsg msg = (ReceiveMsg)publicVar.ReceiveInfo[vhlNo];
            if (msg != null)
            {
                string hand = "*HQ," + msg.simm + ",BS1601," + alarmid + "," + msg.carcode + "," + msg.vehColor.Split('.')[0] + ",dealResult,#";

            }
        }

        private void 处理中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            string alarmid = this.listView1.SelectedItems[0].Text.Trim();
            string vhlNo = this.listView1.SelectedItems[0].SubItems[1].Text.Trim();
            // The plate number from the second column is the ReceiveInfo key. If the vehicle has
            // no entry, nothing is sent and the user sees no message.
            velvaBex.交通部.ReceiveMsg msg = (ReceiveMsg)publicVar.ReceiveInfo[vhlNo];
            // The four status items differ only in this code: 0, 1, 2 or 3, in menu order.
            string dealResult = "0";
            if (msg != null)
            {
                // Fields are SIM, command BS1601, alarm id, car code, the part of vehColor before
                // its first '.', the result code, then the closing '#'. For example, simm "123",
                // alarm "A1", carcode "X" and vehColor "1.5" give "*HQ,123,BS1601,A1,X,1,0,#".
                string dealStatus = "*HQ," + msg.simm + ",BS1601," + alarmid + "," + msg.carcode + "," + msg.vehColor.Split('.')[0] + "," + dealResult + ",#";
                userSock.us.mysendb(dealStatus);
            }
        }

        private void 已处理完毕ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            string alarmid = this.listView1.SelectedItems[0].Text.Trim();
            string vhlNo = this.listView1.SelectedItems[0].SubItems[1].Text.Trim();
            velvaBex.交通部.ReceiveMsg msg = (ReceiveMsg)publicVar.ReceiveInfo[vhlNo];
            // Result code 1 for this menu item; the rest matches the handler above.
            string dealResult = "1";
            if (msg != null)
            {
                string dealStatus = "*HQ," + msg.simm + ",BS1601," + alarmid + "," + msg.carcode + "," + msg.vehColor.Split('.')[0] + "," + dealResult + ",#";
                userSock.us.mysendb(dealStatus);
            }
        }

        private void 不作处理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            string alarmid = this.listView1.SelectedItems[0].Text.Trim();
            string vhlNo = this.listView1.SelectedItems[0].SubItems[1].Text.Trim();
            velvaBex.交通部.ReceiveMsg msg = (ReceiveMsg)publicVar.ReceiveInfo[vhlNo];
            // Result code 2 for this menu item.
            string dealResult = "2";
            if (msg != null)
            {
                string dealStatus = "*HQ," + msg.simm + ",BS1601," + alarmid + "," + msg.carcode + "," + msg.vehColor.Split('.')[0] + "," + dealResult + ",#";
                userSock.us.mysendb(dealStatus);
            }
        }

        private void 将来处理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            string alarmid = this.listView1.SelectedItems[0].Text.Trim();
            string vhlNo = this.listView1.SelectedItems[0].SubItems[1].Text.Trim();
            velvaBex.交通部.ReceiveMsg msg = (ReceiveMsg)publicVar.ReceiveInfo[vhlNo];
            // Result code 3 for this menu item.
            string dealResult = "3";
            if (msg != null)
            {
                string dealStatus = "*HQ," + msg.simm + ",BS1601," + alarmid + "," + msg.carcode + "," + msg.vehColor.Split('.')[0] + "," + dealResult + ",#";
                userSock.us.mysendb(dealStatus);
            }
        }

        /// <summary>
        /// Uses the first column's text as the key into publicVar.alarmSV and shows every stored
        /// field in one message box. If the key is no longer in the table, nothing appears.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            string alarmid = this.listView1.SelectedItems[0].Text.Trim();
            alarmSuperVisor asv = (alarmSuperVisor)publicVar.alarmSV[alarmid];
            if (asv != null)
            {
                string showDesc;
                showDesc = "报警督办Id：" + alarmid + "\r\n";
                showDesc += "车牌号码：" + asv.vhlNo + "\r\n";
                showDesc += "车牌颜色：" + asv.vhlColor + "\r\n";
                showDesc += "督办级别：" + asv.supervisionLevel + "\r\n";
                showDesc += "报警信息来源：" + asv.warnSrc + "\r\n";
                showDesc += "报警类型：" + asv.warnType + "\r\n";
                showDesc += "报警时间：" + asv.warnTime + "\r\n";
                showDesc += "督办人：" + asv.superVisor + "\r\n";
                showDesc += "督办联系电话：" + asv.superVisiorTel + "\r\n";
                showDesc += "督办联系Email：" + asv.superVisorEmail + "\r\n";
                showDesc += "督办截止时间：" + asv.superVisorFinishedTime + "\r\n";
                MessageBox.Show(showDesc, "详细信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens a FormDuBan for the selected alarm, passing its id and the table name worked out
        /// from its warning time.
        /// </summary>
        private void 查看报警信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
            {
                return;
            }
            try
            {
                string alarmid = this.listView1.SelectedItems[0].Text.Trim();
                alarmSuperVisor asv = (alarmSuperVisor)publicVar.alarmSV[alarmid];
                if (asv != null)
                {
                    // Alarm records are split into monthly tables named "alarmmsg" plus the
                    // warning time's year and month as yyyyMM. If warnTime does not parse, no
                    // window opens and the catch below says why.
                    string tableName = "alarmmsg" + System.DateTime.Parse(asv.warnTime).ToString("yyyyMM");
                    FormDuBan frmMsg = new FormDuBan(alarmid, tableName);
                    frmMsg.Show();
                }
            }
            catch (Exception err)
            {
                // Any failure, such as an unparsable warnTime or an error while FormDuBan is
                // created, is shown to the user instead of being thrown.
                MessageBox.Show("查看报警信息失败：" + err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }           
        }
    }
}
