/*
 * Copies the rows of a DataTable into SQLite database files named by the caller under
 * Globals.dbPath, and reads one column back as a sorted, comma-joined string. loadRmetrics_001 and
 * insertRawData share one pattern: open the file, create the target table if it is missing, set up
 * one reusable set of parameters, then insert every row inside a single transaction. Columns are
 * matched by position, not by name. GetDataString_001 runs caller-supplied SQL and left-pads the
 * first column with zeros so that equal-width strings sort in numeric order. QuoteName guards the
 * caller-supplied table name used in loadRmetrics_001.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace Subsystem
{
    public partial class SqlLib
    {
        #region 本程序方法
        /// <summary>
        /// Writes every row of tableName into the table named filesel in filename.db, which has 21
        /// TEXT columns. Each source row must have at least 21 columns, because rdr[20] is read;
        /// columns past the 21st are ignored. An empty source table still creates the table and
        /// commits with no rows added.
        /// </summary>
        public void loadRmetrics_001(DataTable tableName, string filename, string filesel)
        {
            // The loop reads this copy, so the inserts work from a snapshot rather than the
            // caller's live table.
            DataTable myDatas = tableName.Copy();
            // No separator is inserted between dbPath and filename, so dbPath must already end in
            // one; for example "C:\data\" plus "lot1" gives "C:\data\lot1.db". By default
            // System.Data.SQLite creates the file when it does not exist.
            SQLiteConnection myConn = new SQLiteConnection(@"Data Source=" + Globals.dbPath + filename + @".db;");

            // A single command object serves the CREATE and every INSERT, so its parameters are
            // attached once and reused for each row.
            SQLiteCommand cmd = new SQLiteCommand(myConn);
            try
            {
                myConn.Open();
                // All inserts commit together. If any statement throws, the using block disposes
                // the transaction without Commit, and SQLite rolls back the rows and also a table
                // created in this call.
                using (var tran = myConn.BeginTransaction())
                {
                    #region 准备参数和设置
                    // Twenty-one parameters, one for each column of the target table, in column
                    // order.
                    SQLiteParameter x1 = cmd.CreateParameter();
                    SQLiteParameter x2 = cmd.CreateParameter();
                    SQLiteParameter x3 = cmd.CreateParameter();
                    SQLiteParameter x4 = cmd.CreateParameter();
                    SQLiteParameter x5 = cmd.CreateParameter();
                    SQLiteParameter x6 = cmd.CreateParameter();
                    SQLiteParameter x7 = cmd.CreateParameter();
                    SQLiteParameter x8 = cmd.CreateParameter();
                    SQLiteParameter x9 = cmd.CreateParameter();
                    SQLiteParameter x10 = cmd.CreateParameter();
                    SQLiteParameter x11 = cmd.CreateParameter();
                    SQLiteParameter x12 = cmd.CreateParameter();
                    SQLiteParameter x13 = cmd.CreateParameter();
                    SQLiteParameter x14 = cmd.CreateParameter();
                    SQLiteParameter x15 = cmd.CreateParameter();
                    SQLiteParameter x16 = cmd.CreateParameter();
                    SQLiteParameter x17 = cmd.CreateParameter();
                    SQLiteParameter x18 = cmd.CreateParameter();
                    SQLiteParameter x19 = cmd.CreateParameter();
                    SQLiteParameter x20 = cmd.CreateParameter();
                    SQLiteParameter x21 = cmd.CreateParameter();

                    // The INSERT below uses positional ? placeholders, so the order in which these
                    // are added matters more than the names given here.
                    x1.ParameterName = @"ID";
                    x2.ParameterName = @"dut";
                    x3.ParameterName = @"idd";
                    x4.ParameterName = @"density";
                    x5.ParameterName = @"error";
                    x6.ParameterName = @"per1";
                    x7.ParameterName = @"per2";
                    x8.ParameterName = @"per3";
                    x9.ParameterName = @"per4";
                    x10.ParameterName = @"per5";
                    x11.ParameterName = @"per6";
                    x12.ParameterName = @"per7";
                    x13.ParameterName = @"per8";
                    x14.ParameterName = @"per9";
                    x15.ParameterName = @"per10";
                    x16.ParameterName = @"per11";
                    x17.ParameterName = @"per12";
                    x18.ParameterName = @"per13";
                    x19.ParameterName = @"per14";
                    x20.ParameterName = @"per15";
                    x21.ParameterName = @"per16";

                    cmd.Parameters.Add(x1);
                    cmd.Parameters.Add(x2);
                    cmd.Parameters.Add(x3);
                    cmd.Parameters.Add(x4);
                    cmd.Parameters.Add(x5);
                    cmd.Parameters.Add(x6);
                    cmd.Parameters.Add(x7);
                    cmd.Parameters.Add(x8);
                    cmd.Parameters.Add(x9);
                    cmd.Parameters.Add(x10);
                    cmd.Parameters.Add(x11);
                    cmd.Parameters.Add(x12);
                    cmd.Parameters.Add(x13);
                    cmd.Parameters.Add(x14);
                    cmd.Parameters.Add(x15);
                    cmd.Parameters.Add(x16);
                    cmd.Parameters.Add(x17);
                    cmd.Parameters.Add(x18);
                    cmd.Parameters.Add(x19);
                    cmd.Parameters.Add(x20);
                    cmd.Parameters.Add(x21);
                    #endregion
                    // IF NOT EXISTS leaves an existing table untouched even if its columns differ;
                    // in that case the INSERT fails later and the transaction rolls back. filesel
                    // is quoted because it is spliced into the SQL text and cannot be a parameter.
                    cmd.CommandText = @"CREATE TABLE IF NOT EXISTS " + QuoteName(filesel) + @" (ID TEXT,dut TEXT,idd TEXT,density TEXT,error TEXT,per1 TEXT,per2 TEXT,per3 TEXT,per4 TEXT,per5 TEXT,per6 TEXT,per7 TEXT,per8 TEXT,per9 TEXT,per10 TEXT,per11 TEXT,per12 TEXT,per13 TEXT,per14 TEXT,per15 TEXT,per16 TEXT)";
                    cmd.ExecuteNonQuery();
                    // Each row reuses the same parameter objects; only their Value fields change
                    // between executions.
                    foreach (DataRow rdr in myDatas.Rows)
                    {
                        // The first pass replaces the CREATE text on the shared command; later
                        // passes set the same INSERT text again.
                        cmd.CommandText = @"INSERT INTO " + QuoteName(filesel) + @" (ID,dut,idd,density,error,per1,per2,per3,per4,per5,per6,per7,per8,per9,per10,per11,per12,per13,per14,per15,per16) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        #region 对每个参数赋值
                        // Source columns map strictly by index: column 0 goes to ID, column 4 to
                        // error, columns 5 to 20 to per1 to per16. A DBNull value is stored as
                        // NULL. Because the columns have TEXT affinity, SQLite stores a numeric
                        // value such as 3.5 as the text '3.5'.
                        x1.Value = rdr[0];
                        x2.Value = rdr[1];
                        x3.Value = rdr[2];
                        x4.Value = rdr[3];
                        x5.Value = rdr[4];
                        x6.Value = rdr[5];
                        x7.Value = rdr[6];
                        x8.Value = rdr[7];
                        x9.Value = rdr[8];
                        x10.Value = rdr[9];
                        x11.Value = rdr[10];
                        x12.Value = rdr[11];
                        x13.Value = rdr[12];
                        x14.Value = rdr[13];
                        x15.Value = rdr[14];
                        x16.Value = rdr[15];
                        x17.Value = rdr[16];
                        x18.Value = rdr[17];
                        x19.Value = rdr[18];
                        x20.Value = rdr[19];
                        x21.Value = rdr[20];
                        #endregion

                        // Executes with whatever values the parameters hold for the current row.
                        cmd.ExecuteNonQuery();
                    }
                    // Reached only if every insert succeeded; only then does the whole batch
                    // become visible in the file.
                    tran.Commit();
                }

            }
            catch (Exception ed)
            {

                // A bare throw rethrows the original exception with its stack intact.
                throw;
            }
            finally
            {
                // Closes the connection on both the success and the failure path.
                myConn.Close();
            }
        }

        /// <summary>
        /// Same pattern as loadRmetrics_001, but the table is always named rawdata in filename.db
        /// and has 41 TEXT columns. Each source row must have at least 41 columns, because rdr[40]
        /// is read.
        /// </summary>
        public void insertRawData(DataTable tableName, string filename)
        {
            DataTable myDatas = tableName.Copy();

            // The file path is built exactly as in loadRmetrics_001, so the same rule about the
            // trailing separator applies.
            SQLiteConnection myConn = new SQLiteConnection(@"Data Source=" + Globals.dbPath + filename + @".db;");

            SQLiteCommand cmd = new SQLiteCommand(myConn);
            try
            {
                myConn.Open();
                // Table creation and all inserts share one transaction; a failure on any row
                // leaves no rows from this call in the file.
                using (var tran = myConn.BeginTransaction())
                {
                    #region 准备参数和设置
                    // Forty-one parameters, one for each column of rawdata, in column order.
                    SQLiteParameter x1 = cmd.CreateParameter();
                    SQLiteParameter x2 = cmd.CreateParameter();
                    SQLiteParameter x3 = cmd.CreateParameter();
                    SQLiteParameter x4 = cmd.CreateParameter();
                    SQLiteParameter x5 = cmd.CreateParameter();
                    SQLiteParameter x6 = cmd.CreateParameter();
                    SQLiteParameter x7 = cmd.CreateParameter();
                    SQLiteParameter x8 = cmd.CreateParameter();
                    SQLiteParameter x9 = cmd.CreateParameter();
                    SQLiteParameter x10 = cmd.CreateParameter();
                    SQLiteParameter x11 = cmd.CreateParameter();
                    SQLiteParameter x12 = cmd.CreateParameter();
                    SQLiteParameter x13 = cmd.CreateParameter();
                    SQLiteParameter x14 = cmd.CreateParameter();
                    SQLiteParameter x15 = cmd.CreateParameter();
                    SQLiteParameter x16 = cmd.CreateParameter();
                    SQLiteParameter x17 = cmd.CreateParameter();
                    SQLiteParameter x18 = cmd.CreateParameter();
                    SQLiteParameter x19 = cmd.CreateParameter();
                    SQLiteParameter x20 = cmd.CreateParameter();
                    SQLiteParameter x21 = cmd.CreateParameter();
                    SQLiteParameter x22 = cmd.CreateParameter();
                    SQLiteParameter x23 = cmd.CreateParameter();
                    SQLiteParameter x24 = cmd.CreateParameter();
                    SQLiteParameter x25 = cmd.CreateParameter();
                    SQLiteParameter x26 = cmd.CreateParameter();
                    SQLiteParameter x27 = cmd.CreateParameter();
                    SQLiteParameter x28 = cmd.CreateParameter();
                    SQLiteParameter x29 = cmd.CreateParameter();
                    SQLiteParameter x30 = cmd.CreateParameter();
                    SQLiteParameter x31 = cmd.CreateParameter();
                    SQLiteParameter x32 = cmd.CreateParameter();
                    SQLiteParameter x33 = cmd.CreateParameter();
                    SQLiteParameter x34 = cmd.CreateParameter();
                    SQLiteParameter x35 = cmd.CreateParameter();
                    SQLiteParameter x36 = cmd.CreateParameter();
                    SQLiteParameter x37 = cmd.CreateParameter();
                    SQLiteParameter x38 = cmd.CreateParameter();
                    SQLiteParameter x39 = cmd.CreateParameter();
                    SQLiteParameter x40 = cmd.CreateParameter();
                    SQLiteParameter x41 = cmd.CreateParameter();

                    // datetime comes first. The 21 columns shared with loadRmetrics_001 follow at
                    // positions 1 to 21, then 19 further columns from testTime to wkqx6.
                    x1.ParameterName = @"datetime";
                    x2.ParameterName = @"ID";
                    x3.ParameterName = @"dut";
                    x4.ParameterName = @"idd";
                    x5.ParameterName = @"density";
                    x6.ParameterName = @"error";
                    x7.ParameterName = @"per1";
                    x8.ParameterName = @"per2";
                    x9.ParameterName = @"per3";
                    x10.ParameterName = @"per4";
                    x11.ParameterName = @"per5";
                    x12.ParameterName = @"per6";
                    x13.ParameterName = @"per7";
                    x14.ParameterName = @"per8";
                    x15.ParameterName = @"per9";
                    x16.ParameterName = @"per10";
                    x17.ParameterName = @"per11";
                    x18.ParameterName = @"per12";
                    x19.ParameterName = @"per13";
                    x20.ParameterName = @"per14";
                    x21.ParameterName = @"per15";
                    x22.ParameterName = @"per16";
                    x23.ParameterName = @"testTime";
                    x24.ParameterName = @"vbat";
                    x25.ParameterName = @"wtest";
                    x26.ParameterName = @"awyx";
                    x27.ParameterName = @"sleepI";
                    x28.ParameterName = @"zjrTemp";
                    x29.ParameterName = @"van2";
                    x30.ParameterName = @"van3";
                    x31.ParameterName = @"loc1";
                    x32.ParameterName = @"loc2";
                    x33.ParameterName = @"loc3";
                    x34.ParameterName = @"loc4";
                    x35.ParameterName = @"loc5";
                    x36.ParameterName = @"wkqx1";
                    x37.ParameterName = @"wkqx2";
                    x38.ParameterName = @"wkqx3";
                    x39.ParameterName = @"wkqx4";
                    x40.ParameterName = @"wkqx5";
                    x41.ParameterName = @"wkqx6";
                    cmd.Parameters.Add(x1);
                    cmd.Parameters.Add(x2);
                    cmd.Parameters.Add(x3);
                    cmd.Parameters.Add(x4);
                    cmd.Parameters.Add(x5);
                    cmd.Parameters.Add(x6);
                    cmd.Parameters.Add(x7);
                    cmd.Parameters.Add(x8);
                    cmd.Parameters.Add(x9);
                    cmd.Parameters.Add(x10);
                    cmd.Parameters.Add(x11);
                    cmd.Parameters.Add(x12);
                    cmd.Parameters.Add(x13);
                    cmd.Parameters.Add(x14);
                    cmd.Parameters.Add(x15);
                    cmd.Parameters.Add(x16);
                    cmd.Parameters.Add(x17);
                    cmd.Parameters.Add(x18);
                    cmd.Parameters.Add(x19);
                    cmd.Parameters.Add(x20);
                    cmd.Parameters.Add(x21);
                    cmd.Parameters.Add(x22);
                    cmd.Parameters.Add(x23);
                    cmd.Parameters.Add(x24);
                    cmd.Parameters.Add(x25);
                    cmd.Parameters.Add(x26);
                    cmd.Parameters.Add(x27);
                    cmd.Parameters.Add(x28);
                    cmd.Parameters.Add(x29);
                    cmd.Parameters.Add(x30);
                    cmd.Parameters.Add(x31);
                    cmd.Parameters.Add(x32);
                    cmd.Parameters.Add(x33);
                    cmd.Parameters.Add(x34);
                    cmd.Parameters.Add(x35);
                    cmd.Parameters.Add(x36);
                    cmd.Parameters.Add(x37);
                    cmd.Parameters.Add(x38);
                    cmd.Parameters.Add(x39);
                    cmd.Parameters.Add(x40);
                    cmd.Parameters.Add(x41);
                    #endregion
                    // The table name is fixed, so no quoting is needed. An existing rawdata table
                    // with a different layout is left as is, and the INSERT fails against it.
                    cmd.CommandText = @"CREATE TABLE IF NOT EXISTS rawdata (datetime TEXT,ID TEXT,dut TEXT,idd TEXT,density TEXT,error TEXT,per1 TEXT,per2 TEXT,per3 TEXT,per4 TEXT,per5 TEXT,per6 TEXT,per7 TEXT,per8 TEXT,per9 TEXT,per10 TEXT,per11 TEXT,per12 TEXT,per13 TEXT,per14 TEXT,per15 TEXT,per16 TEXT,testTime TEXT,vbat TEXT,wtest TEXT,awyx TEXT,sleepI TEXT,zjrTemp TEXT,van2 TEXT,van3 TEXT,loc1 TEXT,loc2 TEXT,loc3 TEXT,loc4 TEXT,loc5 TEXT,wkqx1 TEXT,wkqx2 TEXT,wkqx3 TEXT,wkqx4 TEXT,wkqx5 TEXT,wkqx6 TEXT)";
                    cmd.ExecuteNonQuery();
                    foreach (DataRow rdr in myDatas.Rows)
                    {
                        // Like loadRmetrics_001, the first pass swaps the CREATE text for the
                        // INSERT; later passes set the same text.
                        cmd.CommandText = @"INSERT INTO rawdata (datetime,ID,dut,idd,density,error,per1,per2,per3,per4,per5,per6,per7,per8,per9,per10,per11,per12,per13,per14,per15,per16,testTime,vbat,wtest,awyx,sleepI,zjrTemp,van2,van3,loc1,loc2,loc3,loc4,loc5,wkqx1,wkqx2,wkqx3,wkqx4,wkqx5,wkqx6) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        // Mapping by index: source column 0 is datetime, 1 is ID, and 22 is
                        // testTime, so the source table must list its columns in exactly this
                        // order.
                        x1.Value = rdr[0];
                        x2.Value = rdr[1];
                        x3.Value = rdr[2];
                        x4.Value = rdr[3];
                        x5.Value = rdr[4];
                        x6.Value = rdr[5];
                        x7.Value = rdr[6];
                        x8.Value = rdr[7];
                        x9.Value = rdr[8];
                        x10.Value = rdr[9];
                        x11.Value = rdr[10];
                        x12.Value = rdr[11];
                        x13.Value = rdr[12];
                        x14.Value = rdr[13];
                        x15.Value = rdr[14];
                        x16.Value = rdr[15];
                        x17.Value = rdr[16];
                        x18.Value = rdr[17];
                        x19.Value = rdr[18];
                        x20.Value = rdr[19];
                        x21.Value = rdr[20];
                        x22.Value = rdr[21];
                        x23.Value = rdr[22];
                        x24.Value = rdr[23];
                        x25.Value = rdr[24];
                        x26.Value = rdr[25];
                        x27.Value = rdr[26];
                        x28.Value = rdr[27];
                        x29.Value = rdr[28];
                        x30.Value = rdr[29];
                        x31.Value = rdr[30];
                        x32.Value = rdr[31];
                        x33.Value = rdr[32];
                        x34.Value = rdr[33];
                        x35.Value = rdr[34];
                        x36.Value = rdr[35];
                        x37.Value = rdr[36];
                        x38.Value = rdr[37];
                        x39.Value = rdr[38];
                        x40.Value = rdr[39];
                        x41.Value = rdr[40];
                        cmd.ExecuteNonQuery();
                    }
                    // Commits every row in one step once the loop has finished without an
                    // exception.
                    tran.Commit();
                }
                myConn.Close();

            }
            catch (Exception ed)
            {

                throw;
            }
        }

        /// <summary>
        /// Runs sql against filename.db and returns the text of the first result column,
        /// zero-padded to a common width, sorted, and joined with commas. The SQL is executed
        /// exactly as given. A result with no rows returns an empty string.
        /// </summary>
        public string GetDataString_001(string filename, string sql)
        {
            DataTable myData = new DataTable();
            SQLiteConnection myConn = new SQLiteConnection(@"Data Source=" + Globals.dbPath + filename + @".db;");
            try
            {
                myConn.Open();
                SQLiteDataAdapter MyAdapter = new SQLiteDataAdapter(sql, myConn);
                // Fill loads every row into memory, so the connection can be closed before the
                // rows are processed.
                MyAdapter.Fill(myData);
                myConn.Close();
                List<string> myList = new List<string>();
                // The width is the longest first-column text, but never less than 8. For values
                // "12", "7" and "123456789" the width is 9. DefaultIfEmpty(0) stops Max from
                // throwing when there are no rows, and the width falls back to 8.
                int width = Math.Max(8, myData.Rows.Cast<DataRow>().Select(r => r[0].ToString().Length).DefaultIfEmpty(0).Max());
                for (int i = 0; i <= myData.Rows.Count - 1; i++)
                {
                    // Pads on the left with zeros: with width 9, "12" becomes "000000012" and "7"
                    // becomes "000000007". A value already at full width is unchanged. A DBNull
                    // converts to an empty string and so becomes all zeros.
                    myList.Add(myData.Rows[i][0].ToString().PadLeft(width, '0'));

                }
                // Once every entry has the same width, plain digit strings sort in numeric order;
                // for example "000000007" comes before "000000012", whereas "7" would sort after
                // "12" unpadded.
                myList.Sort();

                // Joined with a bare comma and no spaces, as in "000000007,000000012,123456789".
                string returnstr = string.Join(",", myList);



                return returnstr;

            }
            catch (Exception ed)
            {

                // The exception is rethrown unchanged to the caller.
                throw;
            }
        }

        /// <summary>
        /// Makes a string usable as an SQL identifier by wrapping it in double quotes and doubling
        /// any embedded quote, so my"tab becomes "my""tab". It cannot break out of the identifier
        /// into other SQL. A null name becomes an empty quoted identifier rather than throwing.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
        #endregion
    }
}
