/*
 * Wraps one OleDb connection to an Access database file under the application's Data folder, and
 * offers helpers for filling DataSets and DataTables, opening readers and running non-query SQL.
 * Every helper that runs SQL calls Open first, directly or through Query. Open reuses the shared
 * connection field unless it is null or closed, so calls on one instance share a connection until
 * Close. Failures are handled differently per method: some return null, false or 0, some log
 * through iniFile to Err.txt, some write to the console, and GetDataSet, GetDataReader and
 * ExecuteSQL let exceptions reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
namespace velvaBex
{
    class myAccess
    {
        /// <summary>
        /// Shared by all methods. Open replaces it only when it is null or closed, while OpenCnn
        /// replaces it unconditionally.
        /// </summary>
        OleDbConnection cnn;
        iniFile ini = new iniFile();
       
        /// <summary>
        /// Static, so all instances share it; each constructor call rewrites it with the path built
        /// from the base directory.
        /// </summary>
        static String sqlcon;
        
        public myAccess()
        {
            // The base directory is joined directly to Data\gpsClient.mdb, so the path relies on
            // BaseDirectory ending in a separator.
            String dbpath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Data\\gpsClient.mdb";

            sqlcon = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbpath;

           
        }
      
        public void Open()
        {
            try
            {
                // Only a null or Closed state creates a new connection; any other state leaves the
                // existing object in place.
                if (cnn == null || cnn.State == ConnectionState.Closed)
                {
                    cnn = new OleDbConnection(sqlcon);
                    cnn.Open();
                    Console.WriteLine("连接数据库成功！");
                }
            }
            catch (Exception ex)
            {

                // Errors are shown in a message box and not rethrown, so callers continue with cnn
                // possibly null or closed; Query checks for null after calling this.
                MessageBox.Show(ex.Message, "提示");
            }
        }
        /// <summary>
        /// Always creates and opens a new connection and stores it in cnn, skipping Open's state
        /// check; open errors propagate.
        /// </summary>
        public OleDbConnection OpenCnn()
        {
            cnn = new OleDbConnection(sqlcon);
            cnn.Open();
            return cnn;
        }
        public void Close()
        {
            try
            {
                // If no connection was ever created, this throws NullReferenceException, which is
                // caught and printed.
                cnn.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public DataSet returnTable(String table)
        {
            try
            {
                Open();
                OleDbDataAdapter ad = new OleDbDataAdapter();
                ad.SelectCommand = new OleDbCommand();
                ad.SelectCommand.Connection = cnn;
                ad.SelectCommand.CommandText = table;
               
                // TableDirect treats the command text as a table name, so table serves both as the
                // source table and as the name of the filled DataTable; any exception yields null.
                ad.SelectCommand.CommandType = CommandType.TableDirect;
                DataSet ds = new DataSet();
                ad.Fill(ds,table);
                return ds;

            }
            catch
            {
                return null;
            }
        }


        public DataSet GetDataSet(string CmdString, string TableName)
        {

            Open();

            OleDbDataAdapter ad = new OleDbDataAdapter();
            // No try block: a failing query throws to the caller. The result is stored under
            // TableName in the returned DataSet.
            ad.SelectCommand = new OleDbCommand(CmdString, cnn);
            DataSet ds = new DataSet();
            ad.Fill(ds, TableName);

            return ds;


        }

        public OleDbDataAdapter DataAdapter()
        {
            OleDbDataAdapter ad = new OleDbDataAdapter();
            // The adapter has no SelectCommand, so the builder has nothing to derive insert,
            // update or delete commands from until the caller sets one.
            OleDbCommandBuilder builder = new OleDbCommandBuilder(ad);
            return ad;
        }
        /// <summary>
        /// 构建更新表的功能 数据行
        /// </summary>
        /// <returns></returns>
        public DataRow BuilderEdit(string sql)
        {
            Open();

            OleDbDataAdapter ad = new OleDbDataAdapter();
            OleDbCommandBuilder builder = new OleDbCommandBuilder(ad);

            // Only the first row of Query's first table is returned; its table and DataSet stay
            // reachable through the row.
            DataSet ds = Query(sql);
          
            // Null when Query returns null or the result has no rows, as GetRowRecord.
            if (ds == null || ds.Tables[0].Rows.Count < 1)
                return null;
            DataRow drEdit = ds.Tables[0].Rows[0];

            return drEdit;
        }


        public void update(DataSet ds)
        {
            try
            {
                Open();

                OleDbDataAdapter ad = new OleDbDataAdapter();
                OleDbCommandBuilder builder = new OleDbCommandBuilder(ad);

                ad.Update(ds);

            }
            catch
            {
                // Exceptions are only printed and the method returns nothing, so callers get no
                // signal of success.
                Console.WriteLine("update errr");
            }
        }

        public DataTable GetDataTable(string sql, string tablename)
        {

            Open();

            OleDbDataAdapter ad = new OleDbDataAdapter();
            ad.SelectCommand = new OleDbCommand(sql, cnn);
            

            DataTable dt = new DataTable();

            try
            {
                DataSet ds = new DataSet();
                ad.Fill(ds,tablename);
                // Copy detaches the table from the temporary DataSet; on any exception dt becomes
                // null, so callers receive either a copy or null.
                dt = ds.Tables[0].Copy();
                
            }
            catch (Exception ex)
            {
                if (ex != null)
                    dt = null;
            }
            return dt;

        }


        public OleDbDataReader GetDataReader(string CmdString)
        {

            Open();

            OleDbCommand cmd = new OleDbCommand(CmdString, cnn);
            // The reader is returned open on the shared connection, and the caller must close it.
            OleDbDataReader dadr = cmd.ExecuteReader();
            return dadr;

        }


        public int ExecuteSQL(string CmdString)
        {

            Open();

            OleDbCommand cmd = new OleDbCommand(CmdString, cnn);
            // Returns the affected-row count; unlike runSQl, exceptions propagate.
            int num = cmd.ExecuteNonQuery();
            return num;

        }

        public DataSet Query(string sqlstr)
        {



            try
            {
                Open();
                // Guards against Open having failed before any connection existed; a closed but
                // non-null connection still reaches Fill, which opens and closes it itself.
                if (cnn != null)
                {
                    OleDbDataAdapter ad = new OleDbDataAdapter();
                    ad.SelectCommand = new OleDbCommand(sqlstr, cnn);
                    DataSet myDataset = new DataSet();
                    ad.Fill(myDataset);
                    return myDataset;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Hands Err.txt, the exception text and the failing SQL to ini.inFile, then
                // returns null.
                ini.inFile("Err.txt", "DB--->Query" + ex.ToString() + "  " + sqlstr);

                return null;
            }


        }
        /// <summary>
        /// 获得dt 行数
        /// </summary>
        /// <param name="str_Sql"></param>
        /// <returns></returns>
        public int GetRowCount(string str_Sql)
        {

            DataSet ds = Query(str_Sql);
            try
            {
                // A null DataSet from Query makes this throw, and the catch returns 0, so 0 means
                // either no rows or a failed query.
                int cont = ds.Tables[0].Rows.Count;
                ds.Clear();

                return cont;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 获得 第一行的 行信息
        /// </summary>
        /// <param name="str_Sql"></param>
        /// <returns></returns>
        public DataRow GetRowRecord(string str_Sql)
        {
            DataSet ds = Query(str_Sql);

            // Null covers both a failed query and an empty first table.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return dr;
            }
            else
            
            return null;
        }

        /// <summary>
        /// 执行SQL 语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>true 执行成功 fulse 执行失败</returns>
        public Boolean runSQl(String sql)
        {
            try
            {
                Open();
                OleDbCommand cmd = cnn.CreateCommand();
                cmd.CommandText = sql;
                // True only when at least one row was affected. A valid UPDATE matching no rows
                // also gives false, as does any exception, which is logged to Err.txt.
                if (cmd.ExecuteNonQuery() > 0)
                { return true; }
                else
                { return false; }
            }
            catch (Exception ex)
            {
                ini.inFile("Err.txt","DB--->runSQL"+ex.ToString());
                return false;

            }
        }

        public ArrayList ReadQuery(string sqlcom)
        {
            OleDbDataReader reader = null;
            try
            {
                Open();
                // GetDataReader calls Open again, which does nothing because the connection was
                // just opened.
                reader = GetDataReader(sqlcom);
                ArrayList alist = new ArrayList(); ;
                while (reader.Read())
                {
                    // Keeps a row only when the value at index 3 is strictly between 20 and 54 and
                    // the value at index 2 strictly between 73 and 135. A non-numeric value makes
                    // double.Parse throw, which ends the whole read with null instead of skipping
                    // the row.
                    if (double.Parse(reader[3].ToString()) < 54 && double.Parse(reader[3].ToString()) > 20 && double.Parse(reader[2].ToString()) < 135 && double.Parse(reader[2].ToString()) > 73)
                    {
                        // Each kept row becomes its first four values joined by ☆, e.g.
                        // "a☆b☆100.5☆30.2".
                        alist.Add(reader[0].ToString() + "☆" +
                            reader[1].ToString() + "☆" + reader[2].ToString() + "☆"
                            + reader[3].ToString());
                    }
                }
                reader.Close();
                return alist;

            }
            catch (Exception ex)
            {
                // The reader is closed on both paths so it does not stay open on the shared
                // connection.
                if (reader != null)
                    reader.Close();
                Console.WriteLine("DBaccess:" + ex.Message + "\r\n" + sqlcom);
                return null;
            }

        }
        public DataTable GetDatatableSum(String sql1, String sql2)
        {

            Open();

            

            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            OleDbDataAdapter ad = new OleDbDataAdapter();
            try
            {
                ad.SelectCommand = new OleDbCommand(sql1, cnn);
                // sql1 acts only as a guard. If its result has no rows, an empty DataTable is
                // returned and sql2 never runs; if it throws, null is returned.
                ad.Fill(ds,"@wr4!$");
                if (ds.Tables[0].Rows.Count < 1)
                {
                    return dt;
                }
            }
            catch(Exception ex)
            {
                if (ex != null)
                    return null;
            }

            try
            {
                ad.SelectCommand = new OleDbCommand(sql2, cnn);
                // Filling under the same table name appends sql2's rows to the table already
                // holding sql1's rows, because no primary key was loaded. The copy therefore holds
                // both results, and any exception here gives null.
                ad.Fill(ds, "@wr4!$");
                dt = ds.Tables[0].Copy();

            }
            catch (Exception ex)
            {
                if (ex != null)
                    dt = null;
            }
            return dt;

        }
    }
}
