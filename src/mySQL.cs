/*
 * Wraps SQL Server access for the application around one shared SqlConnection. It also builds some
 * fixed in-memory lookup tables and helps generate codes for a node tree. The constructor reads
 * conf\cfg.ini to build the connection string, which is kept in a static field. The query methods
 * call Open first, and Open reuses cnn unless it is null or closed. Many methods catch their own
 * errors, log them to a text file through an ini helper, show a message box and return null, 0 or
 * false, while Open ends the process instead. findDBdt keeps publicVar.dt_carstate in step with
 * CreatDT3's columns, and AddChild relies on getcode to choose the next two-digit child code.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace velvaBex
{
	/// <summary>
	/// Each instance has its own cnn, but sqlcon is static, so the connection string built by the
	/// most recently constructed instance is the one every instance uses when it opens or reopens a
	/// connection.
	/// </summary>
	class mySQL 
	{
		
		public mySQL()
		{
			// The ini path is taken from the application base directory, not the current working
			// directory, so conf\cfg.ini must sit under the application's folder.
			string  iniFileName = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "conf\\cfg.ini"; 
			ini = new iniFile(iniFileName);
			
			string sContSwitch = ini.ReadInivalue("pzsjk","shifou" );
			string strConnStr;
			// The comparison is exact and case-sensitive: only the value True makes connStr a
			// complete connection string; any other value, including true, makes it just the
			// server part.
			if(sContSwitch.Equals("True"))
			{
				strConnStr=ini.ReadInivalue("连接字符串","connStr");
				sqlcon=strConnStr;
			}
			else
			{
				strConnStr=ini.ReadInivalue("连接字符串","connStr");
				System.Text.StringBuilder strCont=new System.Text.StringBuilder();
				// In this branch connStr supplies only the Data Source; catalog, user and password
				// come from publicVar, so those fields must be set before the constructor runs,
				// and the connect timeout is fixed at 60 seconds.
				strCont.Append("Data Source=").Append(strConnStr);
				strCont.Append(";Initial Catalog=");
				strCont.Append(publicVar.sqlname);
				strCont.Append(";User ID=");
				strCont.Append(publicVar.sqluser);
				strCont.Append(";Pwd=");
				strCont.Append(publicVar.sqlpsd);
				strCont.Append(";Connect Timeout=60 ");
				sqlcon=strCont.ToString();
				strCont=null;
			}

			// The connection is created here but not opened; because it starts Closed, the first
			// Open call replaces it with a new object and opens that.
			cnn=new SqlConnection(sqlcon);


		}
		/// <summary>
		/// Runs when the garbage collector finalizes the instance; it only writes a console message
		/// and touches no other state.
		/// </summary>
		~mySQL() 
		{
			
			System.Console.WriteLine("释放资源！");
		}
		public void Open()
		{
			try
			{
				// A connection in any state other than Closed, such as Open, Connecting or Broken,
				// is left as it is, which is what lets successive calls share one open connection.
				if (cnn==null || cnn.State==System.Data.ConnectionState.Closed) 
				{
					cnn = new SqlConnection(sqlcon);
					cnn.Open();
				
					publicVar.connflag = true;
					System.Console.WriteLine("连接数据库成功！");
				}
			}
			catch(System.Exception err)
			{
				// Failure is fatal: after logging to err.txt and showing the message, the process
				// exits with code 0, so callers of Open never see a connection exception.
				publicVar.connflag = false; 
				publicVar.ini.inFile("err.txt","Open"+err.Message);
				System.Windows.Forms.MessageBox.Show("与数据库连接失败" + err.Message, "提示");
				System.Environment.Exit(0);
			}
		}
		/// <summary>
		/// Unlike Open, this always replaces cnn with a freshly opened connection, closing the one
		/// before it.
		/// </summary>
		public System.Data.SqlClient.SqlConnection OpenCnn()
		{
			// The returned object is the same one stored in cnn, so the caller and later calls on
			// this instance share it.
			if(cnn!=null)
				cnn.Close();
			cnn=new SqlConnection(sqlcon);
			cnn.Open();
			
			return cnn;
		}
		public void Close() 
		{
			
		}
		public DataSet GetDataSet(string CmdString,string TableName) 
		{
			// No try block here: a connection failure ends the process inside Open, while a
			// failing command throws to the caller. A CommandTimeout of 120 seconds is four times
			// the 30-second default.
			Open();
			SqlDataAdapter da=new SqlDataAdapter();
			da.SelectCommand=new SqlCommand(CmdString,cnn);
			da.SelectCommand.CommandTimeout=120;
			DataSet ds=new DataSet();
			// Rows go into a table named TableName; a batch returning several result sets yields
			// TableName, TableName1 and so on.
			da.Fill(ds,TableName);
			Close();
			return ds;
		}
		public SqlDataAdapter DataAdapter() 
		{
			SqlDataAdapter da=new SqlDataAdapter();
			// Creating the SqlCommandBuilder registers it on the adapter, so once the caller sets
			// a SelectCommand the adapter's insert, update and delete commands are generated from
			// it.
			SqlCommandBuilder cb=new SqlCommandBuilder(da);
			return da;
		}
		public DataRow BuilderEdit(string sql)
		{
			Open();
			SqlDataAdapter da=new SqlDataAdapter();
			SqlCommandBuilder cb=new SqlCommandBuilder(da);
			DataSet dset =this.Query(sql);
			// Null when the query returns no rows or Query returned null, as GetRowRecord.
			if(dset==null || dset.Tables[0].Rows.Count<1)
				return null;
			// Only the first row of the first result table is returned; it still belongs to that
			// table, so editing it marks the row as Modified there.
			DataRow dr=dset.Tables[0].Rows[0];
			return dr;
		}
		public void update(DataSet ds)
		{
			try
			{
				Open();
				SqlDataAdapter da=new SqlDataAdapter();
				SqlCommandBuilder cb=new SqlCommandBuilder(da);
				da.Update(ds);
			}
			catch(Exception er)
			{
				// Errors are logged to err.txt and shown, not rethrown, so the method returns
				// normally either way.
				publicVar.ini.inFile("err.txt","update"+er.Message);
				System.Windows.Forms.MessageBox.Show("操作数据库时发生错误："+er.ToString());
			}
		}
		public System.Data.DataTable GetDataTable(string sql,string tablename, params SqlParameter[] parms)
		{
			Open();
			System.Data.SqlClient.SqlDataAdapter da=new System.Data.SqlClient.SqlDataAdapter();
			da.SelectCommand=new SqlCommand(sql,cnn);
			// With no parms the params array is empty and nothing is added.
			da.SelectCommand.Parameters.AddRange(parms);
			da.SelectCommand.CommandTimeout=120;
			System.Data.DataTable dt=new System.Data.DataTable();
			try
			{
				System.Data.DataSet dat=new System.Data.DataSet();
				da.Fill(dat,tablename);
				// Copy gives a table with the same schema and rows, detached from the local
				// DataSet; on any error the method returns null instead.
				dt=dat.Tables[0].Copy();
				
			}
			catch(Exception err)
			{
				publicVar.ini.inFile("err.txt","update"+err.Message);
				System.Windows.Forms.MessageBox.Show("操作数据库时发生错误："+err.Message);
				if(err!=null)
					dt=null;
			}

			// Clearing detaches the SqlParameter objects from this command; a SqlParameter can
			// belong to only one parameter collection, so this lets the caller pass the same
			// objects to another command.
			da.SelectCommand.Parameters.Clear();
			Close();
			return dt;
		}
		public SqlDataReader GetDataReader(string CmdString ) 
		{
			Open();
			SqlCommand cd=new SqlCommand(CmdString,cnn);
			// The reader stays open on the shared cnn; until the caller closes it, other commands
			// on cnn fail unless the connection string enables multiple active result sets.
			SqlDataReader dr=cd.ExecuteReader();
			return dr;
		}
		public int ExecuteSQL(string CmdString) 
		{
			try
			{
				Open();
				SqlCommand ad=new SqlCommand(CmdString,cnn);
				ad.CommandTimeout=120;
				// ExecuteNonQuery returns the affected row count, or -1 for statements that report
				// none; on error the method returns 0, the same as a statement that touched no
				// rows.
				int  lineCount=ad.ExecuteNonQuery();
				Close();
				return lineCount;
			}
			catch(Exception err)
			{
				publicVar.ini.inFile("err.txt","ExecuteSQL"+err.Message);
				System.Windows.Forms.MessageBox.Show("操作数据库时发生错误："+err.Message);
				return 0;
			}

		}
		public DataSet Query(string sqlstr) 
		{
			try
			{
				Open();
				if (cnn!=null)
				{
					SqlDataAdapter da=new SqlDataAdapter();
					da.SelectCommand=new SqlCommand(sqlstr,cnn);
					da.SelectCommand.CommandTimeout=120;
					DataSet ds=new DataSet();
					// Fill without a table name calls the first result table Table and later
					// result sets Table1, Table2 and so on; callers read Tables[0].
					da.Fill(ds);
					Close();
					return ds;
				}
				else
					return null;
			}
			catch(System.Exception err)
			{
				// Closing and nulling cnn makes the next Open build a fresh connection rather than
				// reuse one left in an unknown state; the log goes through this instance's ini to
				// Err.txt with the full exception and the SQL.
				this.cnn.Close();
				this.cnn=null;
				this.ini.inFile("Err.txt","DB--->Query"+err.ToString()+"  "+sqlstr);
				System.Windows.Forms.MessageBox.Show("操作数据库时发生错误" + err.Message);
				return null;

			}
		}
		/// <summary>
		/// 取得行数
		/// </summary>
		/// <param name="str_Sql"></param>
		/// <returns></returns>
		public int GetRowCount(string str_Sql)
		{
			DataSet ds = Query(str_Sql);
			try
			{
				// Query returns null after an error, so this dereference then throws into the
				// catch; a failed query reports 0 rows after a second message box.
				int li_Row = ds.Tables[0].Rows.Count;
				
				return li_Row;
			}
			catch(Exception err)
			{
				this.ini.inFile("Err.txt","DB--->GetRowCount"+err.ToString()+"  "+str_Sql);
				System.Windows.Forms.MessageBox.Show("操作数据库时发生错误："+err.ToString());
				return 0;
			}
			
		}
		public DataRow GetRowRecord(string str_Sql)
		{
			DataSet ds = Query(str_Sql);
			// Only the first row is used; an empty result returns null.
			if(ds.Tables[0].Rows.Count>0)
			{
				
				DataRow dr = ds.Tables[0].Rows[0];
				return dr;
			}
			else 
			{
				this.Close();

				return null;
			}
			
		}
		/// <summary>
		/// 执行一条语句
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public bool runSQl(string sql, params SqlParameter[] parms)
		{
			try
			{
				   
				Open();
				SqlCommand cmd = cnn.CreateCommand();
				cmd.CommandText = sql;
				cmd.Parameters.AddRange(parms);
				int count=cmd.ExecuteNonQuery();
				// True only when at least one row was affected; zero rows, -1 from a statement
				// that reports no count, and any error all give false, the error after a message
				// box.
				if(count>0)
				{
					return true;
				}
				
		 		return false;
			}
			catch(Exception er)
			{
				System.Windows.Forms.MessageBox.Show("操作数据库时发生错误：" +er.Message);
				return false;
			}
			
		}
		/// <summary>
		/// 执行一条语句
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public bool runSQl1(string sql, params SqlParameter[] parms)
		{
			try
			{
				   
				Open();
				SqlCommand cmd = cnn.CreateCommand();
				cmd.CommandText = sql;
				cmd.Parameters.AddRange(parms);
				// Same steps as runSQl, but errors are swallowed with no log or message, so
				// failure and zero affected rows both just return false.
				int count=cmd.ExecuteNonQuery();
				if(count>0)
				{
					return true;
				}
				
		 		return false;
			}
			catch(Exception)
			{
				return false;
			}
			
		}



		/// <summary>
		/// 读取LKSJ表
		/// </summary>
		/// <param name="sqlcom">sqlcom</param>
		/// <returns></returns>
		public System.Collections.ArrayList  ReadQuery(string sqlcom)
		{
			
			SqlDataReader dr=null;
			System.Collections.ArrayList al;
			//过滤处于中国范围外的点
			
			try
			{
				Open();
				// GetDataReader leaves the reader open on the shared cnn, which is why both the
				// normal path and the catch close it.
				dr=GetDataReader(sqlcom);
				al =new System.Collections.ArrayList();
			
				while(dr.Read()) 
				{
					
					// Column 3 must lie strictly between 20 and 54 and column 2 strictly between
					// 73 and 135; for example 39.9 and 116.4 pass, while exactly 54 fails. A value
					// that does not parse as a double throws, and the whole call returns null.
					if(double.Parse(dr[3].ToString())<54 && double.Parse(dr[3].ToString())>20 && double.Parse(dr[2].ToString())<135 && double.Parse(dr[2].ToString())>73)
					{
						
											
						// Each kept row becomes one string of columns 0 to 3 joined by ☆, so
						// callers split on ☆ to get the four fields back.
						al.Add(dr[0].ToString()+"☆"+dr[1].ToString()+"☆"+dr[2].ToString()+"☆"+dr[3].ToString());
							
					}
				}
			
				dr.Close();
				return al;
			}
			catch(Exception err)
			{
				if(dr!=null)
					dr.Close();
				System.Console.WriteLine("DBaccess:" + err.Message+"\r\n"+sqlcom);
				this.ini.inFile("Err.txt","DB--->runSQL" + err.ToString() +" source"+ sqlcom + "  "+sqlcom);
				return null;
			}
		
		}
		/// <summary>
		/// 获取一个单值
		/// </summary>
		/// <param name="SQLString">语句</param>
		/// <returns>一个值</returns>
		public object GetSingle(string SQLString)
		{
			
			Open();
			SqlCommand cmd=cnn.CreateCommand();
					
			cmd.CommandText = SQLString;
			// ExecuteScalar returns the first column of the first row; no rows and a NULL value
			// both come back as null. No try block, so command errors propagate.
			object obj = cmd.ExecuteScalar();
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				return null;
			}
			else
			{
				return obj;
			}
			
		}
        /// <summary>
        /// 取控制点事件数据合计
        /// </summary>
        /// <param name="sql1"></param>
        /// <param name="sql2"></param>
        /// <returns></returns>
        public System.Data.DataTable GetDatatableSum(string sql1, string sql2)
        {
            this.Open();
            System.Data.DataTable dataTable = new System.Data.DataTable();
            DataSet dataSet = new DataSet();
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            try
            {
                sqlDataAdapter.SelectCommand = new SqlCommand(sql1, cnn);
                sqlDataAdapter.SelectCommand.CommandTimeout = 120;
                // Both queries fill the same table name, so the second Fill appends sql2's rows to
                // the table sql1 filled and adds any new columns; for example 3 rows from sql1 and
                // 2 from sql2 give a 5-row result.
                sqlDataAdapter.Fill(dataSet, "@wr4!$");
                // When sql1 returns no rows, sql2 is never run and an empty table with no columns
                // is returned; if sql1 throws, the result is null.
                if (dataSet.Tables[0].Rows.Count < 1)
                {
                    Close();
                    return dataTable;
                }
            }
            catch
            {
                Close();
                return null;
            }
            try
            {
                sqlDataAdapter.SelectCommand = new SqlCommand(sql2, cnn);
                sqlDataAdapter.SelectCommand.CommandTimeout = 120;
                sqlDataAdapter.Fill(dataSet, "@wr4!$");
                dataTable = dataSet.Tables[0].Copy();
            }
            catch
            {
                // A failing sql2 makes the whole result null even though sql1 succeeded.
                dataTable = null;
            }
            Close();
            return dataTable;
        }

		public System.Data.DataTable CreatDT()
		{
            // Builds a lookup of four string columns. Addid alone is not unique: FB4, FB5, FB6,
            // FB9, FB12 and FB13 each have several addtype rows, so a lookup needs both Addid and
            // addtype.
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.DataColumn dataColumn = new System.Data.DataColumn("Addid", typeof(string));
            dataTable.Columns.Add(dataColumn);
            dataColumn = new System.Data.DataColumn("addtype", typeof(string));
            dataTable.Columns.Add(dataColumn);
            dataColumn = new System.Data.DataColumn("addvalue", typeof(string));
            dataTable.Columns.Add(dataColumn);
            dataColumn = new System.Data.DataColumn("addnote", typeof(string));
            dataTable.Columns.Add(dataColumn);
            // Every DataRowCollection variable below is the same dataTable.Rows, so rows appear in
            // insertion order; Add(object[]) assigns array items to columns by position.
            System.Data.DataRowCollection dataRowCollection1 = dataTable.Rows;
            //////FB 区域执法(区域&路线)
            object[] values = new object[] { "FB1", "T9", "里程值", "(KM)" };
            dataRowCollection1.Add(values);
            System.Data.DataRowCollection dataRowCollection12 = dataTable.Rows;
            values = new object[] { "FB2", "T9", "油量值", "(L)" };
            dataRowCollection12.Add(values);
            System.Data.DataRowCollection dataRowCollection13 = dataTable.Rows;
            values = new object[] { "FB3", "T9", "行驶记录功能获取的速度值 ", "(KM)" };
            dataRowCollection13.Add(values);

            System.Data.DataRowCollection dataRowCollection2 = dataTable.Rows;
            values = new object[] { "FB4", "T0", "值固定为0", "无特定位置超速报警" };
            dataRowCollection2.Add(values);
            System.Data.DataRowCollection dataRowCollection3 = dataTable.Rows;
            values = new object[] { "FB4", "T1", "区域ID值", "区域内超速报警" };
            dataRowCollection3.Add(values);
            System.Data.DataRowCollection dataRowCollection4 = dataTable.Rows;
            values = new object[] { "FB4", "T2", "路段ID", "【路段超速】报警" };
            dataRowCollection4.Add(values);

            System.Data.DataRowCollection dataRowCollection90 = dataTable.Rows;
            values = new object[] { "FB9", "T2", "路段ID", "区域【超长滞留】报警" };
            dataRowCollection90.Add(values);

            System.Data.DataRowCollection dataRowCollection5 = dataTable.Rows;
            values = new object[] { "FB5", "T0", "区域ID", "【出区域】报警" };
            dataRowCollection5.Add(values);
            System.Data.DataRowCollection dataRowCollection6 = dataTable.Rows;
            values = new object[] { "FB5", "T1", "区域ID", "【进区域】报警" };
            dataRowCollection6.Add(values);
            System.Data.DataRowCollection dataRowCollection7 = dataTable.Rows;
            values = new object[] { "FB5", "T2", "路线ID", "【出路线】报警" };
            dataRowCollection7.Add(values);
            System.Data.DataRowCollection dataRowCollection8 = dataTable.Rows;
            values = new object[] { "FB5", "T3", "路线ID", "【进路线】报警" };
            dataRowCollection8.Add(values);
            System.Data.DataRowCollection dataRowCollection9 = dataTable.Rows;
            values = new object[] { "FB6", "T0", "路段ID+路段行驶时间", "路段行驶【过长】报警" };
            dataRowCollection9.Add(values);
            System.Data.DataRowCollection dataRowCollection10 = dataTable.Rows;
            values = new object[] { "FB6", "T1", "路段ID+路段行驶时间", "路段行驶【不足】报警" };
            dataRowCollection10.Add(values);


            System.Data.DataRowCollection dataRowCollection11 = dataTable.Rows;
            values = new object[] { "FB9", "T9", "区域超长滞留报警", "区域【超长滞留】报警" };
            dataRowCollection11.Add(values);


            System.Data.DataRowCollection dataRowCollection14 = dataTable.Rows;
            values = new object[] { "FB10", "T9", "路线ID", "平台判断【偏离】路线报警" };
            dataRowCollection14.Add(values);
            System.Data.DataRowCollection dataRowCollection15 = dataTable.Rows;
            values = new object[] { "FB11", "T9", "路线ID", "平台判断【路段超速】报警" };
            dataRowCollection15.Add(values);
            System.Data.DataRowCollection dataRowCollection16 = dataTable.Rows;
            values = new object[] { "FB12", "T0", "路线ID", "平台判断未在规定时间范围内【到达】关键监控点" };
            dataRowCollection16.Add(values);
            System.Data.DataRowCollection dataRowCollection17 = dataTable.Rows;
            values = new object[] { "FB12", "T1", "路线ID", "平台判断未在规定时间范围内【离开】关键监控点" };
            dataRowCollection17.Add(values);
            System.Data.DataRowCollection dataRowCollection18 = dataTable.Rows;
            values = new object[] { "FB13", "T0", "平台报警区域ID", "平台判断【出区域】报警" };
            dataRowCollection18.Add(values);
            System.Data.DataRowCollection dataRowCollection19 = dataTable.Rows;
            values = new object[] { "FB13", "T1", "平台报警区域ID", "平台判断【进区域】报警" };
            dataRowCollection19.Add(values);
            return dataTable;
		}
		/////构造采集记录仪参数 UP
		public System.Data.DataTable CreatXCJLY_up()
		{
			// Three-column lookup of ten collection codes, each with a description and the data it
			// returns, in fixed order.
			System.Data.DataTable dt=new System.Data.DataTable();
			System.Data.DataColumn dc=new System.Data.DataColumn("Addid",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("addtype",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("addvalue",typeof(string));
			dt.Columns.Add(dc);

			System.Data.DataRowCollection drc=dt.Rows;
			object[] dr=new object[]{"01H","采集驾驶员代码及对应的机动车驾驶证号码","设定的驾驶员代码及其对应的机动车型驾驶证号码"};
			drc.Add(dr);

			System.Data.DataRowCollection drc1=dt.Rows;
			dr=new object[]{"02H","采集记录仪的实时时钟","记录仪的实时时钟"};
			drc1.Add(dr);

			System.Data.DataRowCollection drc2=dt.Rows;
			dr=new object[]{"03H","采集最近360h内的累计行驶里程数据","360h内的累计行驶里程数据"};
			drc2.Add(dr);

			System.Data.DataRowCollection drc3=dt.Rows;
			dr=new object[]{"04H","采集记录仪中的车辆特征系数","设定的车辆特征系数"};
			drc3.Add(dr);

			System.Data.DataRowCollection drc4=dt.Rows;
			dr=new object[]{"05H","采集最近360h内的行驶速度数据","360h内的行驶速度数据"};
			drc4.Add(dr);

			System.Data.DataRowCollection drc5=dt.Rows;
			dr=new object[]{"06H","采集车辆VIN号、车辆号码、车牌分类","存储的车辆VIN号、车牌号码、分类"};
			drc5.Add(dr);

			System.Data.DataRowCollection drc6=dt.Rows;
			dr=new object[]{"07H","采集记录仪中事故疑点数据","停止前20秒的速度数据，共10次"};
			drc6.Add(dr);

			System.Data.DataRowCollection drc7=dt.Rows;
			dr=new object[]{"08H","采集最近2个日历天内的累计行驶里程","最近2个日历天内的累计行驶里程"};
			drc7.Add(dr);

			System.Data.DataRowCollection drc8=dt.Rows;
			dr=new object[]{"09H","采集最近2个日历天内的行驶速度数据","最近2个日历天内的行驶速度数据"};
			drc8.Add(dr);

			System.Data.DataRowCollection drc10=dt.Rows;
			dr=new object[]{"11H","采集最近2个日历天内的同一驾驶员连续驾驶时间超过3小时的所有记录数据","最近2个日历天内驾驶超过数据"};
			drc10.Add(dr);
			return dt;
		}
		/////设置
		public System.Data.DataTable CreatXCJLY_Down()
		{
			// Same three columns as CreatXCJLY_up, holding the four setting codes.
			System.Data.DataTable dt=new System.Data.DataTable();
			System.Data.DataColumn dc=new System.Data.DataColumn("Addid",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("addtype",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("addvalue",typeof(string));
			dt.Columns.Add(dc);

			System.Data.DataRowCollection drc=dt.Rows;
			object[] dr=new object[]{"81H","设置驾驶员代码、驾驶证号码","驾驶员代码、驾驶证号码"};
			drc.Add(dr);

			System.Data.DataRowCollection drc1=dt.Rows;
			dr=new object[]{"82H","设置记录仪中的车辆VIN号、车牌号码、分类","车辆VIN号、车牌号码、分类"};
			drc1.Add(dr);

			System.Data.DataRowCollection drc2=dt.Rows;
			dr=new object[]{"C2H","设置记录仪时钟","北京时间时钟"};
			drc2.Add(dr);

			System.Data.DataRowCollection drc3=dt.Rows;
			dr=new object[]{"C3H","设置车辆特征系数","设定的车辆特征系数"};
			drc3.Add(dr);
			return dt;
		}

		public System.Data.DataTable CreatDT3()
		{
			// Schema only, no rows: the eight string columns findDBdt writes, used to rebuild
			// publicVar.dt_carstate.
			System.Data.DataTable dt=new System.Data.DataTable();
			System.Data.DataColumn dc=new System.Data.DataColumn("carcode",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("begintime",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("endtime",typeof(string));
			dt.Columns.Add(dc);
			
			dc=new System.Data.DataColumn("rwAccp",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("rwOver",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("rwNo",typeof(string));
			dt.Columns.Add(dc);

			dc=new System.Data.DataColumn("person1",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("tel1",typeof(string));
			dt.Columns.Add(dc);
			
			return dt;
		}

		/// <summary>
		/// 构造参数表表结构
		/// </summary>
		/// <returns></returns>
		public System.Data.DataTable CreatDT2()
		{
			// Schema only: every CreatDT3 column plus person2, tel2, carstate and cartype, twelve
			// string columns in all.
			System.Data.DataTable dt=new System.Data.DataTable();
			System.Data.DataColumn dc=new System.Data.DataColumn("carcode",typeof(string)) ;
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("person1",typeof(string)) ;
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("tel1",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("person2",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("tel2",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("begintime",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("endtime",typeof(string));
			dt.Columns.Add(dc);
			
			dc=new System.Data.DataColumn("carstate",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("cartype",typeof(string));
			dt.Columns.Add(dc);

			dc=new System.Data.DataColumn("rwAccp",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("rwOver",typeof(string));
			dt.Columns.Add(dc);
			dc=new System.Data.DataColumn("rwNo",typeof(string));
			dt.Columns.Add(dc);
			
			return dt;

		}
		/// <summary>
		/// 构造参数表s数据
		/// </summary>
		/// <param name="carcode"></param>
		/// <param name="notes"></param>
		public void findDBdt(string carcode,string[] notes)
		{
			try
			{
				System.Data.DataTable dataTable=publicVar.dt_carstate;
                // An empty table, including the column-less one the catch branches leave behind,
                // is rebuilt with CreatDT3's columns; a null dt_carstate throws here and ends in
                // the outer catch.
                if (publicVar.dt_carstate.Rows.Count<1)
                {
                    ///重建表结构
                    publicVar.dt_carstate = publicVar.mySql.CreatDT3();
                }
                // Single quotes in carcode are doubled so the value stays one string literal in
                // the DataTable filter expression; a null carcode is matched as an empty string.
                System.Data.DataRow[] foundRows = publicVar.dt_carstate.Select("carcode='" + (carcode == null ? "" : carcode.Replace("'", "''")) + "'");
				if (foundRows.Length < 1)
				{
					System.Data.DataRow dr=publicVar.dt_carstate.NewRow();
					dr["carcode"]=carcode;
					// notes needs at least five items; with fewer, the index throws into the outer
					// catch, which replaces the table with an empty one.
					dr["rwAccp"]=notes[0];
					dr["rwOver"]=notes[1];
					dr["rwNo"]=notes[2];
					dr["begintime"]=notes[3];
					dr["endtime"]=notes[4];

					// notes[5] and notes[6] are optional: with exactly six items person1 is set,
					// then tel1 throws and both are reset to empty.
					try
					{
						dr["person1"] = notes[5];
                        dr["tel1"] = notes[6];
					}
					catch 
					{
						dr["person1"] ="";
						dr["tel1"] ="";
					}
					// The new row stays in Added state until a later update of an existing row
					// calls AcceptChanges on the whole table.
					publicVar.dt_carstate.Rows.Add(dr);
				}
				else
				{
                    // More than one row for a carcode is handled by replacing the table with an
                    // empty one, which the next call rebuilds with CreatDT3's columns.
                    if (foundRows.Length == 1)
                    {
						try
						{
							System.Data.DataRow dr=foundRows[0];
							dr.BeginEdit();
							
							dr["carcode"]=carcode;
							dr["rwAccp"]=notes[0];
							dr["rwOver"]=notes[1];
							dr["rwNo"]=notes[2];
							dr["begintime"]=notes[3];
							dr["endtime"]=notes[4];
							try
							{
								dr["person1"] = notes[5];
                                dr["tel1"] = notes[6];
							}
							catch 
							{
								dr["person1"] ="";
								dr["tel1"] ="";
							}
							dr.EndEdit();
							// AcceptChanges applies to the whole table, so every pending row
							// change is committed, not just this row's.
							publicVar.dt_carstate.AcceptChanges();
						}
						catch
						{
                            publicVar.dt_carstate = new System.Data.DataTable();
						}
					}
					else
					{
                        publicVar.dt_carstate = new System.Data.DataTable();
					}

				}

			}
			catch
			{
                publicVar.dt_carstate = new System.Data.DataTable();
			}
		}

        /// <summary>
        /// 根据表名显示树
        /// </summary>
        /// <param name="tablename1"></param>
        /// <param name="lbl_Curnodeid"></param>
        public string AddChild(string tablename1, System.Windows.Forms.Label lbl_Curnodeid)
        {

            string str_sql = "select max( nodeid ) from  " + tablename1;
            // dr is the shared field, overwritten by each lookup below.
            dr = GetRowRecord(str_sql);
            string maxnodeid = (int.Parse(dr[0].ToString()) + 1).ToString();

            // The current node's nodeid comes from the label text, with single quotes doubled for
            // the SQL literal.
            str_sql = "select id,nodeid,parentid,location,order_id,mytext,code from " + tablename1 + " where  nodeid = '" + lbl_Curnodeid.Text.Replace("'", "''") + "'";
            dr = GetRowRecord(str_sql);
            string addcode, parentid, code = "";

            int i;
            // GetRowCount runs the same query again; if the current node is not found, an empty
            // code is returned.
            if (GetRowCount(str_sql) > 0)
            {
                // A child's parentid is the parent's parentid followed by the parent's nodeid and
                // an underscore, so parentid 1_ and nodeid 5 give 1_5_.
                parentid = dr["parentid"].ToString() + lbl_Curnodeid.Text + "_";
                code = dr["code"].ToString();
                string parentidSql = parentid.Replace("'", "''");
                str_sql = "Select count(*) as 'ZS' from " + tablename1 + " where  parentid ='" + parentidSql + "'";
                dr = GetRowRecord(str_sql);
                i = int.Parse(dr["ZS"].ToString());
                // With no existing children i becomes 1, so the new code is the parent code plus
                // 01; for example 03 gives 0301.
                if (i < 1)
                {
                    i++;
                    if (i < 10)
                    {
                        addcode = code + "0" + i.ToString();
                    }
                    else
                    {
                        addcode = code + i.ToString();
                    }
                }
                else
                {
                    // Otherwise getcode looks through the existing children, ordered by code, for
                    // the first free two-digit suffix.
                    str_sql = "Select * from " + tablename1 + " where parentid ='" + parentidSql + "' ORDER BY code ASC";
                    string strsql = "Select max(code) as 'ZS' from " + tablename1 + " where parentid  ='" + parentidSql + "'";
                    addcode = this.getcode(str_sql, strsql);
                }
                return addcode;
            }
            return "";
        }
        /// <summary>
        /// 获得code
        /// </summary>
        /// <param name="str_Sql"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        protected string getcode(string str_Sql, string sql)
        {
            // str_Sql is run three times, once through Query and twice through GetRowCount, and
            // each child's code is copied into pn in ascending order.
            DataTable ds = this.Query(str_Sql).Tables[0];
            string[] pn = new string[this.GetRowCount(str_Sql)];
            string addcode = "";

            for (int k = 0; k < this.GetRowCount(str_Sql); k++)
            {
                pn[k] = ds.Rows[k]["code"].ToString();
            }
            this.dr = this.GetRowRecord(sql);

            // The last two characters of the largest sibling code give the highest suffix in use.
            string cc = this.dr["ZS"].ToString().Substring(this.dr["ZS"].ToString().Length - 2, 2);
            int zs = int.Parse(cc);
            if (zs > 1)
            {
                // Walks suffixes from 01 and stops at the first one missing. Example: codes 0101,
                // 0102, 0104 with maximum 04; m=0 matches 01, m=1 matches 02, and m=2 finds 04
                // instead of 03, so the result is 03.
                for (int m = 0; m < zs; m++)
                {
                    int num1 = m + 1;
                    int num2 = int.Parse(pn[m].ToString().Substring(pn[m].Length - 2, 2));
                    if (num1 != num2)
                    {
                        zs = num1;
                        if (zs < 10)
                        {
                            addcode = "0" + zs.ToString();
                        }
                        else
                        {
                            addcode = zs.ToString();
                        }
                        break;
                    }
                    else
                    {
                        int num3 = m + 2;
                        if (num3 < 10)
                        {
                            addcode = "0" + num3.ToString();
                        }
                        else
                        {
                            addcode = num3.ToString();
                        }
                    }
                }
            }
            else
            {
                // With a highest suffix of 0 or 1 the next suffix is one more; for example a
                // maximum of 0101 gives 02.
                int num3 = zs + 1;
                if (num3 < 10)
                {
                    addcode = "0" + num3.ToString();
                }
                else
                {
                    addcode = num3.ToString();
                }
            }
            // The prefix is the largest code without its last two characters; with 0104 and suffix
            // 03 this gives 0103.
            cc = this.dr["ZS"].ToString().Substring(0, this.dr["ZS"].ToString().Length - 2);
            addcode = cc + addcode;
            return addcode;
        }
        public string GetNum(int num)
        {

            // The number is incremented first, then zero-padded to five digits: 7 gives 00008 and
            // 99 gives 00100, while 9999 or more gives just 0.
            num++;
            if (num < 10)
                return "0000" + num.ToString();
            else if (num < 100)
                return "000" + num.ToString();
            else if (num < 1000)
                return "00" + num.ToString();
            else if (num < 10000)
                return "0" + num.ToString();
            else
                return "0";
        }
            
            
        /// <summary>
        /// Connection shared by every query method; Open replaces it when it is null or closed, and
        /// Query sets it to null after an error.
        /// </summary>
        private SqlConnection cnn;
		private iniFile ini;
		/// <summary>
		/// Static, so it is shared by all instances and rewritten by each constructor.
		/// </summary>
		private static string sqlcon;
		/// <summary>
		/// Scratch row shared by AddChild and getcode, which overwrite it with each lookup.
		/// </summary>
		private DataRow dr;
	}
}
