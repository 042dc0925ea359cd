/*
 * Lets a user add, edit or view one vehicle row of the tcars table through a two-column grid of
 * field labels and values, with the mode chosen by whether the window Text contains 添加, 修改 or 查看.
 * Both constructors call AdddMsg, which builds one grid row per field and keeps that field's
 * database column name in the label cell's Tag. FormVeh_Load then fills the three coded drop-down
 * lists and, in edit or view mode, copies the row with id keyid into the value cells. The two cell
 * handlers and the combo handlers write user choices into column 1. button1_Click reads the grid
 * back through the Tags, checks required fields, phone formats and duplicates, then runs an INSERT
 * or an UPDATE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace velvaBex.信息管理
{
    /// <summary>
    /// 文件名：FormVeh.cs
    /// 文件功能：GPS车辆信息
    /// </summary>
    public partial class FormVeh : Form
    {
        /// <summary>
        /// Row id of the tcars record, pasted into the SQL text of the load, duplicate-check and
        /// UPDATE queries; it stays empty when the parameterless constructor is used for adding.
        /// </summary>
        string keyid = "";
        /// <summary>
        /// Grid rows are built here, before Load runs, so FormVeh_Load always finds the field rows
        /// already in place when it fills them.
        /// </summary>
        public FormVeh()
        {
            InitializeComponent();
            AdddMsg();
        }

        /// <summary>
        /// Used for edit or view; keyid is set after AdddMsg but before Load, so the load query
        /// sees the id.
        /// </summary>
        public FormVeh(string id)
        {
            InitializeComponent();
            AdddMsg();
            this.keyid = id;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null turns into an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Order matters: the drop-down lists are filled first, then the mode test on Text decides
        /// whether the record is read from tcars.
        /// </summary>
        private void FormVeh_Load(object sender, EventArgs e)
        {
            // Each entry is code, dot, name; button1_Click later keeps only the part before the
            // first dot when a cell value matches one of these items, e.g. 13.小型客车 is saved as 13.
            string strs = "10.客车|11.大型客车|12.中型客车|13.小型客车|14.轿车|15.大型卧铺客车|16.中型卧铺客车|20.普通货车|21.大型普通货车|22.中型普通货车|23.小型普通货车|30.专用运输车|31.集装箱车|32.大件运输车|33.保温冷藏车|34.商品车运输专用车辆|35.罐车|36.牵引车|37.挂车|38.平板车|39.其他车辆|40.危险品运输车|50.农用车|60.拖拉机|61.轮式拖拉机|62.手扶拖拉机|63.履带拖拉机|64.特种拖拉机|90.其他车辆";
            try
            {
                // Each list sits in its own try block, so a failure in one still lets the next
                // list and the record load run.
                string[] names1 = strs.Split('|');
                comboBox1.Items.Clear();
                for (int i = 0; i < names1.Length; i++)
                {
                    comboBox1.Items.Add(names1[i].Trim());
                }
            }
            catch
            {
            }
            //车牌颜色
            //1.蓝色 2.黄色 3.黑色 4.白色 9.其他 
            try
            {
                // Plate colours for comboBox2, in the same code.name form as the vehicle types, so
                // they are also saved as their code.
                strs = "1.蓝色|2.黄色|3.黑色|4.白色|9.其他";
                string[] names1 = strs.Split('|');
                comboBox2.Items.Clear();
                for (int i = 0; i < names1.Length; i++)
                {
                    comboBox2.Items.Add(names1[i].Trim());
                }
            }
            catch
            {
            }
            //使用类型
            //0.未知 1.轿车 2.货车 3.出租 4.警车 5.运钞车 6.法院车 7.旅游大巴 8.中巴 9.公交 10.消防车 11.推土机 12.工程车 
            try
            {
                // Usage types carry no numeric prefix and comboBox4 is not checked in
                // button1_Click, so the chosen word itself is stored.
                strs = "未知|轿车|货车|出租|警车|运钞车|法院车|旅游大巴|中巴|公交|消防车|推土机|工程车";
                string[] names1 = strs.Split('|');
                comboBox4.Items.Clear();
                for (int i = 0; i < names1.Length; i++)
                {
                    comboBox4.Items.Add(names1[i].Trim());
                }
            }
            catch
            {
            }
            // Edit mode: loads the record and remembers its current plate so the status bar can
            // name it after an update.
            if (this.Text.IndexOf("修改") > -1)
            {
                try
                {
                    // keyid is placed into the text unquoted, so it must be a plain numeric id
                    // here.
                    string sql = "select * from tcars where id =" + keyid;
                    DataRow dr = publicVar.mySql.GetRowRecord(sql);
                    // With no matching row the grid keeps its empty value cells and the save
                    // button stays visible.
                    if (dr != null)
                    {
                        // Walks every grid row and uses the Tag column name to pick the field from
                        // the record; a row whose Tag has no column in dr throws, is skipped by
                        // the inner catch, and keeps its empty cell.
                        for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                        {
                            try
                            {
                                string mark = dataGridView1.Rows[i].Cells[0].Value.ToString().Trim();
                                string mark1 = dataGridView1.Rows[i].Cells[0].Tag.ToString().Trim();
                                // The stored value is shown as it is, so a coded field such as
                                // Vehicle_Type shows 13 rather than 13.小型客车.
                                string content = dr[mark1].ToString().Trim();
                                dataGridView1.Rows[i].Cells[1].Value = content;
                                // OldCarcode keeps the plate as it was when the form opened,
                                // before any edit the user makes.
                                if (mark1.Trim().Equals("ShowCARCODE"))
                                {
                                    OldCarcode = content;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                    // If the load itself fails, saving is blocked by hiding the save button.
                    button1.Visible = false;
                }
            }

            // View mode fills the grid the same way as edit mode but does not track OldCarcode.
            if (this.Text.IndexOf("查看") > -1)
            {
                try
                {
                    string sql = "select * from tcars where id =" + keyid;
                    DataRow dr = publicVar.mySql.GetRowRecord(sql);
                    if (dr != null)
                    {
                        for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                        {
                            try
                            {
                                string mark = dataGridView1.Rows[i].Cells[0].Value.ToString().Trim();
                                string mark1 = dataGridView1.Rows[i].Cells[0].Tag.ToString().Trim();
                                string content = dr[mark1].ToString().Trim();
                                dataGridView1.Rows[i].Cells[1].Value = content;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
                // Saving is hidden in view mode whether or not the load worked.
                button1.Visible = false;
            }
        }

        /// <summary>
        /// Plate loaded in edit mode; button1_Click writes it into the main form's status text
        /// after a successful update.
        /// </summary>
        string OldCarcode = "";
        /// <summary>
        /// Each spec is label, column name, cell kind and a flag, comma separated; a trailing
        /// asterisk in the label marks the field as required in button1_Click.
        /// </summary>
        public void AdddMsg()
        {
            try
            {
                // The labels are also matched literally elsewhere (for example 单位代码 *, 车籍地 *, 车牌颜色
                // *), so a label change must be made in the click handlers and in button1_Click
                // too.
                List<string> lst = new List<string>();
                lst.Add("车牌号 *,ShowCARCODE,string,yes");
                lst.Add("终端sim卡号 *,SIM,string,yes");
                lst.Add("车辆状态,CARSTATE,string,yes");
                lst.Add("所属行业,unitname,string,yes");
                lst.Add("使用类型 *,CARTYPE,string,yes");
                lst.Add("所属单位 *,treemenu,string,yes");
                lst.Add("单位代码 *,treecode,string,yes");
                lst.Add("GPS编号 *,GPSCODE,string,yes");
                lst.Add("车牌颜色 *,vehColor,string,yes ");
                lst.Add("车辆类型 *,Vehicle_Type,string,yes");
                lst.Add("车载终端型号 *,TerminalModel,string,yes");
                lst.Add("车载终端厂商唯一编码 *,Producer_id,string,yes");
                lst.Add("运输行业编码 *,Trans_Type,string,yes");
                lst.Add("车籍地 *,Vehicle_Name,string,yes");
                lst.Add("车籍地代码 *,Vehicle_Nationality,string,yes");
                lst.Add("业户ID,Owers_Id,string,yes");
                lst.Add("业户/运输企业名称 *,Owers_Name,string,yes");
                lst.Add("业户联系电话,Owers_Tel,string,yes");
                lst.Add("备注,NOTE,string,yes");

                // A spec that fails to parse or build is skipped by the inner catch, so the grid
                // may end up with fewer rows than specs.
                for (int i = 0; i < lst.Count; i++)
                {
                    // Splitting on commas means a label or list item must not itself contain a
                    // comma.
                    string[] data = lst[i].Split(',');
                    try
                    {
                        DataGridViewRow dr11 = new DataGridViewRow();
                        DataGridViewTextBoxCell cell11 = new DataGridViewTextBoxCell();
                        cell11.Value = data[0].Trim();
                        // The Tag carries the tcars column name; the load, the column list of the
                        // INSERT and the SET list of the UPDATE all read it.
                        cell11.Tag = data[1];

                        dr11.Cells.Add(cell11);
                        // string gives a plain text cell; a combox spec would carry its
                        // pipe-separated choices in a fifth field, read as data[4].
                        switch (data[2].Trim())
                        {
                            case "string":
                                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                                dr11.Cells.Add(cell1);
                                break;
                            // With an unknown kind no value cell is added, so the row has only its
                            // label cell.
                            case "combox":
                                DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                                string[] items = data[4].Split('|');
                                cell2.Items.Clear();
                                for (int j = 0; j < items.Length; j++)
                                {
                                    cell2.Items.Add(items[j].Trim());
                                }
                                dr11.Cells.Add(cell2);
                                break;
                        }
                        // Rows are appended in list order, which is the order fields appear on
                        // screen and in the generated SQL.
                        this.dataGridView1.Rows.Add(dr11);
                    }
                    catch
                    {
                    }
                }
                // The two code rows are made read-only because the click handlers fill them from
                // the 所属单位 and 车籍地 pickers.
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    if (this.dataGridView1.Rows[i].Cells[0].Value.Equals("单位代码 *") || this.dataGridView1.Rows[i].Cells[0].Value.Equals("车籍地代码 *"))
                    {
                        dataGridView1.Rows[i].Cells[1].ReadOnly = true;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Saves the grid: the first failing check on any row shows a message and returns, then
        /// duplicate checks run against rows not marked deleted, and finally one INSERT or UPDATE
        /// is built from every row's Tag and value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Values picked out of particular rows for the duplicate checks and the follow-up
                // statements; all except typeFLag pass through SqlText.
                string carcode = "";
                string sim = "";
                string gpscode = "";
                string typeFLag = "";
                string treecode = "";

                string strSqlcondition = "";
                string strSqlcondition1 = "";
                string strSqlUpdate = "";
                string sql = "";
                // One pass both validates and builds the SQL pieces; rows are processed in grid
                // order, so a failing check on a later row stops the save after earlier rows were
                // already appended.
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    try
                    {
                        string mark = dataGridView1.Rows[i].Cells[0].Value.ToString().Trim();
                        string mark1 = dataGridView1.Rows[i].Cells[0].Tag.ToString().Trim();
                        string content = "";
                        try
                        {
                            // A null cell value throws here and leaves content empty instead of
                            // stopping the loop.
                            content = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();
                        }
                        catch
                        { }
                        try
                        {
                            // A required field that is empty shows the label with its asterisk
                            // replaced by a space, e.g. 车牌号 * gives 车牌号  不能为空！.
                            if (mark.IndexOf("*") > -1
                                && dataGridView1.Rows[i].Cells[1].Value.ToString().Trim().Length < 1)
                            {
                                MessageBox.Show(mark.Replace('*', ' ') + "不能为空！");
                                return;
                            }
                        }
                        catch
                        {
                            // A null value in a required row throws on ToString, and that is
                            // treated as empty too.
                            MessageBox.Show(mark.Replace('*', ' ') + "不能为空！");
                            return;
                        }
                        try
                        {
                            // Matches rows whose label contains lowercase sim or 电话, here 终端sim卡号
                            // * and 业户联系电话; a non-empty value must pass UserFun.isValidateMobile
                            // or UserFun.IsTelephone.
                            if (((mark.IndexOf("sim") > -1) || (mark.IndexOf("电话") > -1)) && content.Length > 0)
                            {
                                if (!(UserFun.isValidateMobile(content) || UserFun.IsTelephone(content)))
                                {
                                    MessageBox.Show("请输入有效的" + mark, "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                        catch
                        {
                            // An exception from either check is reported with the SIM message,
                            // even for the phone row.
                            MessageBox.Show("请输入11位有效的SIM卡号！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // Plate, SIM, GPS code and unit code are captured by label or Tag for the
                        // duplicate checks and for the follow-up inserts and updates.
                        if (mark.Equals("车牌号 *"))
                        {
                            carcode = SqlText(dataGridView1.Rows[i].Cells[1].Value.ToString().Trim());
                        }
                        if (mark.IndexOf("sim") > -1)
                        {
                            sim = SqlText(dataGridView1.Rows[i].Cells[1].Value.ToString().Trim());
                        }
                        if (mark.IndexOf("GPS编号") > -1)
                        {
                            gpscode = SqlText(dataGridView1.Rows[i].Cells[1].Value.ToString().Trim());
                        }
                        if (mark.IndexOf("使用类型 *") > -1)
                        {
                            typeFLag = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();
                        }
                        // This one matches on the Tag, not the label, so it finds the 单位代码 * row.
                        if (mark1.IndexOf("treecode") > -1)
                        {
                            treecode = SqlText(dataGridView1.Rows[i].Cells[1].Value.ToString().Trim());
                        }
                        // A choice from the coded lists ("1.蓝色") is stored as its code ("1").
                        string value = comboBox1.Items.Contains(content) || comboBox2.Items.Contains(content) ? content.Split('.')[0] : content;
                        // Add mode collects a column list and a matching quoted value list, e.g.
                        // ShowCARCODE,SIM and 'A1','139...'; other modes collect col= 'value'
                        // pairs.
                        if (this.Text.IndexOf("添加") > -1)
                        {
                            strSqlcondition = strSqlcondition + mark1 + ",";
                            strSqlcondition1 = strSqlcondition1 + "'" + SqlText(value) + "',";
                        }
                        else
                        {
                            strSqlUpdate = strSqlUpdate + mark1 + "= '" + SqlText(value) + "',";
                        }
                    }
                    catch
                    {
                    }
                }
                // Each piece gets a trailing comma per row, so the last comma is cut off before
                // the pieces are put into SQL.
                if (strSqlcondition.Trim().EndsWith(","))
                    strSqlcondition = strSqlcondition.Trim().Substring(0, strSqlcondition.Trim().Length - 1);
                if (strSqlcondition1.Trim().EndsWith(","))
                    strSqlcondition1 = strSqlcondition1.Trim().Substring(0, strSqlcondition1.Trim().Length - 1);
                if (strSqlUpdate.EndsWith(","))
                    strSqlUpdate = strSqlUpdate.Substring(0, strSqlUpdate.Length - 1);
                // Duplicates are checked in the order plate, SIM, GPS code, and the first hit
                // stops the save.
                if (this.Text.IndexOf("添加") > -1)
                {
                    // The table query gives the count, then the row query fetches treemenu so the
                    // message can name the unit that already holds the plate.
                    if (publicVar.mySql.GetDataTable("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and carcode = '" + carcode + "'",
                                                 "tuds").Rows.Count > 0)
                    {
                        // If no row comes back here, a message without the unit name is shown
                        // instead.
                        DataRow dr1 = publicVar.mySql.GetRowRecord("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and carcode = '" + carcode + "'");
                        if (dr1 != null)
                        {
                            MessageBox.Show("车牌号已存在" + dr1["treemenu"].ToString() + "单位名下，请重新输入！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("车牌号已存在，请重新输入！", "提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // Same two-step check for the SIM number, again ignoring rows whose isDel is
                    // 是.
                    if (publicVar.mySql.GetDataTable("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and SIM = '" + sim + "'",
                                               "tuds").Rows.Count > 0)
                    {
                        DataRow dr1 = publicVar.mySql.GetRowRecord("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and SIM = '" + sim + "'");
                        if (dr1 != null)
                        {
                            MessageBox.Show("SIM已存在" + dr1["treemenu"].ToString() + "单位名下，请重新输入！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("SIM卡号已存在，请重新输入！", "提示",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // Same two-step check for the GPS code.
                    if (publicVar.mySql.GetDataTable("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and GPSCODE = '" + gpscode + "'",
                                                   "tuds").Rows.Count > 0)
                    {
                        DataRow dr1 = publicVar.mySql.GetRowRecord("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and GPSCODE = '" + gpscode + "'");
                        if (dr1 != null)
                        {
                            MessageBox.Show("GPS已存在" + dr1["treemenu"].ToString() + "单位名下，请重新输入！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("GPS编号已存在，请重新输入！", "提示",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                       
                        return;
                    }
                    // carcode is passed as the @carcode parameter ahead of the grid columns; the
                    // plate also goes into ShowCARCODE through the grid values.
                    sql = "insert into tcars(carcode," + strSqlcondition + ") values (@carcode," + strSqlcondition1 + ")";
                    if (publicVar.mySql.runSQl(sql, new System.Data.SqlClient.SqlParameter("@carcode", carcode)))
                    {
                            // Grants the new vehicle to every user whose unitcode starts with the
                            // chosen unit code, e.g. 3201 matches 320101, and to the logged-in
                            // user.
                            sql = "insert into tuserscars(userid,carcode) (select userid,'" + carcode + "' from tusers where unitcode like'" + treecode + "%' or userid ='" + SqlText(publicVar.loginname) + "')";
                        if (publicVar.mySql.runSQl(sql))
                        {
                                MessageBox.Show("添加完成！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("车辆添加成功，分配失败！");
                        }

                        // Clearing any device already linked to this plate must come before the
                        // next update; in the reverse order the new link would be cleared too,
                        // since it also has relecar equal to the plate.
                        string sql1 = "update TDeviceMsg set relecar='',useflag= 0 where relecar='" + carcode + "'";
                        publicVar.mySql.runSQl(sql1);
                        // Links the device whose gpsno equals the entered GPS code and marks it
                        // used.
                        sql1 = "update TDeviceMsg set relecar='" + carcode + "',useflag= 1 where gpsno='" + gpscode + "'";
                        publicVar.mySql.runSQl(sql1);
                        // The form closes after a successful insert even if the user grant failed;
                        // the device updates run without checking their results.
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("添加失败！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Edit mode runs the same three duplicate checks but leaves out the record
                    // being edited through id <> keyid.
                    if (publicVar.mySql.GetDataTable("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and carcode = '" + carcode + "' and id <>"+keyid
                                                 , "tuds").Rows.Count > 0)
                    {
                        DataRow dr1 = publicVar.mySql.GetRowRecord("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and carcode = '" + carcode + "' and id <>" + keyid);
                        if (dr1 != null)
                        {
                            MessageBox.Show("车牌号号已存在" + dr1["treemenu"].ToString() + "单位名下，请重新输入！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("车牌号已存在，请重新输入！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    if (publicVar.mySql.GetDataTable("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and SIM = '" + sim + "'  and id <>" + keyid
                                               , "tuds").Rows.Count > 0)
                    {
                        DataRow dr1 = publicVar.mySql.GetRowRecord("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and SIM = '" + sim + "'  and id <>" + keyid);
                        if (dr1 != null)
                        {
                            MessageBox.Show("sim卡 号已存在" + dr1["treemenu"].ToString() + "单位名下，请重新输入！", "提示",
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("SIM卡号已存在，请重新输入！", "提示",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    if (publicVar.mySql.GetDataTable("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and GPSCODE = '" + gpscode + "' and id <>" + keyid
                                                   , "tuds").Rows.Count > 0)
                    {
                        DataRow dr1 = publicVar.mySql.GetRowRecord("SELECT * FROM tcars WHERE (isDel is null or isDel <>'是') and GPSCODE = '" + gpscode + "' and id <>" + keyid);
                        if (dr1 != null)
                        {
                            MessageBox.Show("GPS编号已存在" + dr1["treemenu"].ToString() + "单位名下，请重新输入！", "提示",
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("GPS编号已存在，请重新输入！", "提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return;
                    }
                    // The SET list holds every grid row's column, so all fields are rewritten, not
                    // only the changed ones.
                    sql = "update tcars set " + strSqlUpdate + " where id =" + keyid;
                    if (publicVar.mySql.runSQl(sql))
                    {
                        // Reports the update on the main form's status label using the plate
                        // loaded when the form opened.
                        FormMain.getForm().RunLab1.Text = "车辆管理|更新车辆：" + OldCarcode;
                        MessageBox.Show("更新成功！", "提示:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("更新失败！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to CellEnter in the Designer, so it runs whenever a cell becomes current, by mouse
        /// or keyboard. It hides every floating editor, then by the label in column 0 either opens
        /// a picker dialog or lays the matching editor over the value cell.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                comboBox1.Visible = false;
                comboBox2.Visible = false;
                comboBox3.Visible = false;
                comboBox4.Visible = false;
                dateTimePicker1.Visible = false;
                // The cell rectangle is relative to the grid, so the grid's position is added to
                // get form coordinates for the overlay; with the grid docked at 0,0 the offset is
                // zero.
                int startLocationX = this.dataGridView1.Location.X;
                int startLocationY = this.dataGridView1.Location.Y;
                Rectangle rrect = this.dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                rrect.X += startLocationX;
                rrect.Y += startLocationY;

                // Only value cells in column 1 react; clicks on labels just hide the editors.
                if (e.ColumnIndex == 1)
                {
                    // The unit picker is modal; after it closes, publicVar._xqName fills this cell
                    // and publicVar._xqCode fills the read-only 单位代码 * row.
                    if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("所属单位 *"))
                    {
                        publicVar.isZhongji = false;
                        frmShowD_TreeV Formunitcode = new frmShowD_TreeV(4);
                        Formunitcode.ShowDialog();
                        // Whatever publicVar holds after the dialog is written, even if the user
                        // closed it without choosing.
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = publicVar._xqName;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[0].Value.Equals("单位代码 *"))
                            {
                                dataGridView1.Rows[i].Cells[1].Value = publicVar._xqCode;
                            }
                        }
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("车籍地 *"))
                    {
                        // The flag is set to true here and to false before the unit picker;
                        // FormCity's result is read from publicVar.CAreaName and
                        // publicVar.CAreaCode.
                        publicVar.isZhongji = true;
                        FormCity Form = new FormCity();
                        Form.ShowDialog();
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = publicVar.CAreaName;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[0].Value.Equals("车籍地代码 *"))
                            {
                                dataGridView1.Rows[i].Cells[1].Value = publicVar.CAreaCode;
                            }
                        }
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("车牌颜色 *"))
                    {
                        // The combo is placed exactly over the value cell so it looks like an
                        // in-cell drop-down.
                        comboBox2.Bounds = rrect;
                        comboBox2.Visible = true;
                        // Entering the cell replaces its value with the combo's current text,
                        // which is empty until a choice has been made.
                        dataGridView1.CurrentCell.Value = this.comboBox2.Text;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("车辆类型 *"))
                    {
                        comboBox1.Bounds = rrect;
                        comboBox1.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox1.Text;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("使用类型 *"))
                    {
                        comboBox4.Bounds = rrect;
                        comboBox4.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox4.Text;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("是否") > -1)
                    {
                        comboBox3.Bounds = rrect;
                        comboBox3.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox3.Text.Trim();
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("日期") > -1 || dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("有效期") > -1)
                    {
                        dateTimePicker1.Bounds = rrect;
                        dateTimePicker1.Visible = true;
                        dataGridView1.CurrentCell.Value = this.dateTimePicker1.Value.ToString().Trim();
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("GPS编号") > -1)
                    {
                        // The device picker leaves its choice in publicVar.chooseDevice, which
                        // becomes the GPS code.
                        FormDeviceShow Form = new FormDeviceShow();
                        Form.ShowDialog();
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = publicVar.chooseDevice;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The overlay sits on the current cell, so the selection is copied there; a null
        /// CurrentCell throws and is ignored.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView1.CurrentCell.Value = comboBox1.Text;
            }
            catch
            { }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView1.CurrentCell.Value = comboBox2.Text;
            }
            catch
            { }
        }

        /// <summary>
        /// Closes without saving; nothing in the grid is written back.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView1.CurrentCell.Value = comboBox3.Text;
            }
            catch
            { }
        }

        /// <summary>
        /// Wired to CellMouseClick and does the same work as dataGridView1_CellClick, so any change
        /// to one should be made in both.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                comboBox1.Visible = false;
                comboBox2.Visible = false;
                comboBox3.Visible = false;
                comboBox4.Visible = false;
                dateTimePicker1.Visible = false;
                int startLocationX = this.dataGridView1.Location.X;
                int startLocationY = this.dataGridView1.Location.Y;
                Rectangle rrect = this.dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                rrect.X += startLocationX;
                rrect.Y += startLocationY;

                if (e.ColumnIndex == 1)
                {
                    if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("所属单位 *"))
                    {
                        publicVar.isZhongji = false;
                        frmShowD_TreeV Formunitcode = new frmShowD_TreeV(4);
                        Formunitcode.ShowDialog();
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = publicVar._xqName;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[0].Value.Equals("单位代码 *"))
                            {
                                dataGridView1.Rows[i].Cells[1].Value = publicVar._xqCode;
                            }
                        }
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("车籍地 *"))
                    {
                        publicVar.isZhongji = true;
                        FormCity Form = new FormCity();
                        Form.ShowDialog();
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = publicVar.CAreaName;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[0].Value.Equals("车籍地代码 *"))
                            {
                                dataGridView1.Rows[i].Cells[1].Value = publicVar.CAreaCode;
                            }
                        }
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("车牌颜色 *"))
                    {
                        comboBox2.Bounds = rrect;
                        comboBox2.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox2.Text;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("车辆类型 *"))
                    {
                        comboBox1.Bounds = rrect;
                        comboBox1.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox1.Text;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.Equals("使用类型 *"))
                    {
                        comboBox4.Bounds = rrect;
                        comboBox4.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox4.Text;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("是否") > -1)
                    {
                        comboBox3.Bounds = rrect;
                        comboBox3.Visible = true;
                        dataGridView1.CurrentCell.Value = this.comboBox3.Text.Trim();
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("日期") > -1 || dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("有效期") > -1)
                    {
                        dateTimePicker1.Bounds = rrect;
                        dateTimePicker1.Visible = true;
                        dataGridView1.CurrentCell.Value = this.dateTimePicker1.Value.ToString().Trim();
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf("GPS编号") > -1)
                    {
                        FormDeviceShow Form = new FormDeviceShow();
                        Form.ShowDialog();
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = publicVar.chooseDevice;
                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Copies the usage type into the current cell, matching the other combo handlers.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.dataGridView1.CurrentCell.Value = comboBox4.Text;
            }
            catch
            { }
        }


    }
}
