/*
 * Writes, copies, deletes and reads tables in SQLite database files found under Globals.dbPath.
 * Each method opens its own connection from the file name it is given, so no connection or command
 * is shared between calls. The load methods copy a DataTable, create a table of untyped dataN
 * columns and insert every row inside one transaction, reusing one command and its parameters.
 * SaveDataTable instead drops and rebuilds a table from a grid's columns and lets a command
 * builder write the rows. Errors reach the caller, except in SaveDataTable, which shows them in a
 * message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;

namespace Subsystem
{
    public partial class SqlLib
    {

        /// <summary>
        /// Delete table row. 
        /// nslist = SCL or Network or ? 
        /// row = select RowID
        /// </summary>
        public void sCLdelete_001(string filename, int row, string nslist)
        {

            // The connection string joins Globals.dbPath and the file name directly, so dbPath
            // must end with a separator; New=False opens an existing database file rather than
            // creating an empty one.
            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {

                sqlconn.Open();
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    // Only "SCL" and "Network" choose a table; row is matched against SQLite's
                    // built-in RowID, so row 5 with "SCL" runs DELETE FROM SCLdata WHERE RowID = 5
                    // and removes at most one row.
                    if (nslist == "SCL")
                    {
                        cmd.CommandText = @"DELETE FROM SCLdata WHERE RowID = " + row + "";
                    }
                    if (nslist == "Network")
                    {
                        cmd.CommandText = @"DELETE FROM Networkdata WHERE RowID = " + row + "";
                    }
                    cmd.ExecuteNonQuery();
                    // Leaving the using block without Commit rolls the delete back, so an
                    // exception from ExecuteNonQuery leaves the table unchanged.
                    sqlTrans.Commit();
                }
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }


        }
        /// <summary>
        /// make a new table similar to existing 
        /// </summary>
        public void copytable(string filename, string source, string dest)
        {
            // 20220524 new table overwrites

            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    // WHERE 0 selects no rows, so when dest is missing it is created with source's
                    // column names and no data; the DELETE then empties dest if it already
                    // existed. Both statements run from one ExecuteNonQuery call, in that order.
                    cmd.CommandText = @"CREATE TABLE IF NOT EXISTS " + dest + " AS SELECT * FROM " + source + " WHERE 0; DELETE FROM " + dest + "";
                    cmd.ExecuteNonQuery();

                    // SELECT * copies columns by position, so an existing dest needs the same
                    // number of columns as source, in the same order, or the insert fails.
                    cmd.CommandText = @"INSERT INTO " + dest + " SELECT *" + " FROM " + source + "";
                    cmd.ExecuteNonQuery();
                    // Clearing and refilling share one transaction, so a failed copy leaves dest
                    // as it was before the call.
                    sqlTrans.Commit();
                }
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// FFT report data is modfied but all time blocks must be saved. add a new script created table.
        /// </summary>
        public void loadFFTrpt(DataTable tableName, string filename, string table)
        {
            // old SA12 code
            DataTable newtable = tableName.Copy();

            // The DataTable was copied above, so the loop below reads a snapshot that later edits
            // to the caller's table do not touch.
            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    // The seven parameters are made once and added to the command in order. The
                    // seven ? placeholders in the INSERT take them in that order, so moving an Add
                    // call moves the values into different columns.
                    SQLiteParameter newfield1 = cmd.CreateParameter();
                    SQLiteParameter newfield2 = cmd.CreateParameter();
                    SQLiteParameter newfield3 = cmd.CreateParameter();
                    SQLiteParameter newfield4 = cmd.CreateParameter();
                    SQLiteParameter newfield5 = cmd.CreateParameter();
                    SQLiteParameter newfield6 = cmd.CreateParameter();
                    SQLiteParameter newfield7 = cmd.CreateParameter();

                    newfield1.ParameterName = "@data1";
                    newfield2.ParameterName = "@data2";
                    newfield3.ParameterName = "@data3";
                    newfield4.ParameterName = "@data4";
                    newfield5.ParameterName = "@data5";
                    newfield6.ParameterName = "@data6";
                    newfield7.ParameterName = "@data7";

                    cmd.Parameters.Add(newfield1);
                    cmd.Parameters.Add(newfield2);
                    cmd.Parameters.Add(newfield3);
                    cmd.Parameters.Add(newfield4);
                    cmd.Parameters.Add(newfield5);
                    cmd.Parameters.Add(newfield6);
                    cmd.Parameters.Add(newfield7);

                    // create the Field Fit Test table
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS " + table + " ( data1, data2, data3, data4, data5, data6, data7 ) ";
                    // Columns have no declared type, so SQLite stores each cell with whatever type
                    // it is bound with. IF NOT EXISTS keeps an existing table and its rows, so
                    // repeated calls append rather than replace.
                    cmd.ExecuteNonQuery();

                    // copy the datatable to sql
                    foreach (DataRow dr in newtable.Rows)
                    {
                        // The same statement text is set on every pass; only the parameter values
                        // change between executions.
                        cmd.CommandText = "INSERT INTO " + table + " (data1,data2,data3,data4,data5,data6,data7) VALUES (?,?,?,?,?,?,?)";

                        // The source table needs at least seven columns; any after the seventh are
                        // ignored. A narrower table throws on dr[6] and the transaction rolls back
                        // with nothing saved.
                        newfield1.Value = dr[0];
                        newfield2.Value = dr[1];
                        newfield3.Value = dr[2];
                        newfield4.Value = dr[3];
                        newfield5.Value = dr[4];
                        newfield6.Value = dr[5];
                        newfield7.Value = dr[6];

                        cmd.ExecuteNonQuery();
                    }

                    // One commit covers the create and all inserts, so the rows are saved together
                    // or, if any insert throws, not at all.
                    sqlTrans.Commit();
                }
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// make new table from DataGridView or reset existing table to topline dataview       
        /// </summary>
        public void loadSCLrpt(DataTable tableName, string filename, string table)
        {
            // Same pattern as loadFFTrpt but with three columns: the snapshot's first three cells
            // of each row become data1 to data3.
            DataTable newtable = tableName.Copy();

            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    SQLiteParameter newfield1 = cmd.CreateParameter();
                    SQLiteParameter newfield2 = cmd.CreateParameter();
                    SQLiteParameter newfield3 = cmd.CreateParameter();

                    newfield1.ParameterName = "@data1";
                    newfield2.ParameterName = "@data2";
                    newfield3.ParameterName = "@data3";

                    cmd.Parameters.Add(newfield1);
                    cmd.Parameters.Add(newfield2);
                    cmd.Parameters.Add(newfield3);

                    // An existing table is kept, so rows from earlier calls stay and the new rows
                    // are appended after them.
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS " + table + " ( data1, data2, data3 ) ";

                    cmd.ExecuteNonQuery();

                    foreach (DataRow dr in newtable.Rows)
                    {
                        cmd.CommandText = "INSERT INTO " + table + " (data1,data2,data3) VALUES (?,?,?)";

                        newfield1.Value = dr[0];
                        newfield2.Value = dr[1];
                        newfield3.Value = dr[2];

                        cmd.ExecuteNonQuery();
                    }

                    sqlTrans.Commit();
                }
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// make new table from DataGridView or reset existing table to topline dataview       
        /// </summary>
        public void loadNetrpt(DataTable tableName, string filename, string table)
        {
            // Same steps as loadSCLrpt, three columns per row, appended to table if it already
            // exists.
            DataTable newtable = tableName.Copy();

            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    SQLiteParameter newfield1 = cmd.CreateParameter();
                    SQLiteParameter newfield2 = cmd.CreateParameter();
                    SQLiteParameter newfield3 = cmd.CreateParameter();

                    newfield1.ParameterName = "@data1";
                    newfield2.ParameterName = "@data2";
                    newfield3.ParameterName = "@data3";

                    cmd.Parameters.Add(newfield1);
                    cmd.Parameters.Add(newfield2);
                    cmd.Parameters.Add(newfield3);

                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS " + table + " ( data1, data2, data3 ) ";

                    cmd.ExecuteNonQuery();

                    foreach (DataRow dr in newtable.Rows)
                    {
                        cmd.CommandText = "INSERT INTO " + table + " (data1,data2,data3) VALUES (?,?,?)";

                        newfield1.Value = dr[0];
                        newfield2.Value = dr[1];
                        newfield3.Value = dr[2];

                        cmd.ExecuteNonQuery();
                    }

                    sqlTrans.Commit();
                }
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// Runs the query and turns the first result row into a list of labels, skipping column 0.
        /// </summary>
        public List<string> GetDataColumnToList_001(string filename, string sql)
        {
            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");

            try
            {
                sqlconn.Open();
                DataTable dt = new DataTable();
                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, sqlconn);
                // Fill brings in every row the query returns, but only row 0 is read below.
                da.Fill(dt);
                sqlconn.Close();

                List<string> lst = new List<string>();

                // Convert DataTable to List
                for (int i = 1; dt.Rows.Count > 0 && i < dt.Columns.Count; i++)
                {
                    // Values of one character or fewer are skipped, because cutting two characters
                    // from them below would give a negative length and throw.
                    if (dt.Rows[0][i].ToString().Length > 1) // avoid blank string causing bug for row[count-1]
                    {
                        // Each kept value loses its last two characters and gains the prefix "NS":
                        // "AB12" becomes "NSAB", and a two-character value becomes just "NS".
                        lst.Add("NS" + dt.Rows[0][i].ToString().Substring(0, dt.Rows[0][i].ToString().Length - 2)); // 20220623
                    }

                }
                return lst;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Save DataGridView data as table       
        /// </summary>
        public void SaveDataTable(string filename, DataGridView dgv, string table)
        {
            // The grid's DataSource must be a DataTable; the cast sits outside the try, so any
            // other source throws to the caller rather than showing a message. The grid's own
            // table is renamed, not a copy.
            DataTable newtable = (DataTable)dgv.DataSource;
            // save name in table 
            newtable.TableName = table;

            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {

                sqlconn.Open();

                //20220521 - need to remove table and replace multiple issue 
                cmd.CommandText = @"DROP TABLE IF EXISTS Diagram1";
                cmd.ExecuteNonQuery();

                // Dropping and then recreating the table means its old rows and columns are
                // replaced. These steps run outside the transaction, so they stay in effect even
                // if the row insert fails later.
                cmd.CommandText = @"DROP TABLE IF EXISTS " + table + "";
                cmd.ExecuteNonQuery();

                // Column names are taken from the DataTable in order and wrapped in double quotes,
                // so names with spaces work; the columns have no declared type. Columns "Name" and
                // "Qty" give CREATE TABLE t ("Name","Qty").
                cmd.CommandText = @"CREATE TABLE " + table + " (\"" + string.Join("\",\"", newtable.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + "\")";
                cmd.ExecuteNonQuery();

                // The SELECT gives the adapter the new table's schema, which the command builder
                // uses to generate its INSERT.
                cmd.CommandText = string.Format(@"SELECT * FROM {0}", newtable.TableName);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                SQLiteCommandBuilder scb = new SQLiteCommandBuilder(sda);
                // AcceptChanges discards rows marked deleted and clears pending edits; SetAdded
                // then marks every remaining row as new, so Update inserts all of them, not just
                // the ones changed in the grid.
                newtable.AcceptChanges();
                foreach (DataRow r in newtable.Rows) { r.SetAdded(); }
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    // Update runs inside the transaction and writes every row marked Added; the
                    // commit makes them permanent together.
                    sda.Update(newtable);
                    cmd.ExecuteNonQuery();
                    sqlTrans.Commit();
                }
                sqlconn.Close();
                MessageBox.Show("Saved OK");
            }
            catch (Exception ex)
            {
                // Failures are reported only through a message box, so the caller cannot tell a
                // failed save from a successful one.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs any non-query SQL against the file with no explicit transaction, so each statement
        /// commits as it runs.
        /// </summary>
        public void sqlCommand(string filename, string sql)
        {
            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery(); // result not required
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }

        }
        /// <summary>
        /// return list of first column strings
        /// </summary>
        public List<string> sql_column_to_list(string filename, string sql)
        {
            // Returns an empty list when the query gives no rows.
            List<string> returnString = new List<string>();

            // The using block disposes the connection even if the query or a read throws;
            // exceptions here are not caught.
            using (SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;"))
            {

                sqlconn.Open();
                // Column 0 of every row is read as text, so the query's first column should return
                // string values.
                using (var command = new SQLiteCommand(sql, sqlconn))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        returnString.Add(reader.GetString(0));

                sqlconn.Close();
                return returnString;
            }
        }

        /// <summary>
        /// make new table from DataGridView or reset existing table to topline dataview       
        /// </summary>
        public void loadRALVENIA(DataTable tableName, string filename, string sqlTable)
        {
            // Unlike the other load methods, the CREATE below has no IF NOT EXISTS, so an existing
            // table of that name makes it throw and nothing is inserted.
            DataTable newtable = tableName.Copy();

            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();
                using (SQLiteTransaction sqlTrans = sqlconn.BeginTransaction())
                {
                    // Nine parameters bound in the order added; each source row needs at least
                    // nine columns, and the tenth onward are ignored.
                    SQLiteParameter newfield1 = cmd.CreateParameter();
                    SQLiteParameter newfield2 = cmd.CreateParameter();
                    SQLiteParameter newfield3 = cmd.CreateParameter();
                    SQLiteParameter newfield4 = cmd.CreateParameter();
                    SQLiteParameter newfield5 = cmd.CreateParameter();
                    SQLiteParameter newfield6 = cmd.CreateParameter();
                    SQLiteParameter newfield7 = cmd.CreateParameter();
                    SQLiteParameter newfield8 = cmd.CreateParameter();
                    SQLiteParameter newfield9 = cmd.CreateParameter();

                    newfield1.ParameterName = "@data1";
                    newfield2.ParameterName = "@data2";
                    newfield3.ParameterName = "@data3";
                    newfield4.ParameterName = "@data4";
                    newfield5.ParameterName = "@data5";
                    newfield6.ParameterName = "@data6";
                    newfield7.ParameterName = "@data7";
                    newfield8.ParameterName = "@data8";
                    newfield9.ParameterName = "@data9";
                    
                    cmd.Parameters.Add(newfield1);
                    cmd.Parameters.Add(newfield2);
                    cmd.Parameters.Add(newfield3);
                    cmd.Parameters.Add(newfield4);
                    cmd.Parameters.Add(newfield5);
                    cmd.Parameters.Add(newfield6);
                    cmd.Parameters.Add(newfield7);
                    cmd.Parameters.Add(newfield8);
                    cmd.Parameters.Add(newfield9);

                    //  blank Field Fit Test tables
                    cmd.CommandText = "CREATE TABLE " + sqlTable + " ( data1, data2, data3, data4, data5, data6, data7, data8, data9 ) ";
                    cmd.ExecuteNonQuery();

                    foreach (DataRow dr in newtable.Rows)
                    {
                        cmd.CommandText = "INSERT INTO " + sqlTable + " (data1,data2,data3,data4,data5,data6,data7,data8,data9) VALUES (?,?,?,?,?,?,?,?,?)";

                        newfield1.Value = dr[0];
                        newfield2.Value = dr[1];
                        newfield3.Value = dr[2];
                        newfield4.Value = dr[3];
                        newfield5.Value = dr[4];
                        newfield6.Value = dr[5];
                        newfield7.Value = dr[6];
                        newfield8.Value = dr[7];
                        newfield9.Value = dr[8];

                        cmd.ExecuteNonQuery();
                    }

                    // The create and all inserts commit together; any failure rolls the whole
                    // batch back, including the new table.
                    sqlTrans.Commit();
                }
                sqlconn.Close();
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        ///  insert row with two data fields into table (Tests) 20221024
        /// </summary>
        public void insertJTFAfilename_001(string filename, string table, string field1, string data1)
        {

            // field1 and data1 go into the SQL text as given, so data1 must already be SQL literal
            // syntax: field1 "Name" with data1 "'a.db'" gives INSERT INTO t (Name) VALUES
            // ('a.db').
            SQLiteConnection sqlconn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;New=False;Compress=True;");
            SQLiteCommand cmd = new SQLiteCommand(sqlconn);

            try
            {
                sqlconn.Open();

                // Several columns can be filled at once by passing comma lists, such as "a,b" and
                // "1,2"; the two lists must have the same count.
                cmd.CommandText = "INSERT INTO " + table + " (" + field1 + ")" + " VALUES (" + data1 + ")";
                cmd.ExecuteNonQuery();
                sqlconn.Close();

            }
            catch (Exception ex)
            {

                throw;
            }

        }
    }
}
