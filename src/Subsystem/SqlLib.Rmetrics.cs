/*
 * Copies rows from in-memory DataTables into SQLite database files and reads one column back as a
 * formatted string, as part of the SqlLib partial class. Each method builds its own connection
 * from Globals.dbPath joined to a file name, so no connection or command is shared between calls.
 * The two writers follow the same path: copy the input table, open the file, start a transaction,
 * empty the target table, insert every row through one reused parameterized command, then commit.
 * Globals.testmode gates them in opposite directions: the metrics loader does nothing when it is
 * true, while the raw-data writer does nothing unless it is true. The reader fills a DataTable
 * from a query the caller supplies, then joins the zero-padded, sorted first-column values with "
 * - ".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Management;
using System.Transactions;

namespace Subsystem
{
    public partial class SqlLib
    {
        #region Methods
        /// <summary>
        /// Replaces the whole contents of the table named by filesel, in database file filename,
        /// with the rows of tableName. Each DataRow is read by index 0 to 20, so the input needs at
        /// least 21 columns in the expected order; columns past index 20 are ignored. An input with
        /// no rows still runs the DELETE and commits, which leaves the target table empty.
        /// </summary>
        public void loadRmetrics( System.Data.DataTable tableName, string filename, string filesel)
        {
            // When Globals.testmode is true the method returns before opening any connection, so
            // the database file is not touched at all.
            if(Globals.testmode == true)
            {
                return;
            }
            // Rows are read from a copy made by DataTable.Copy, so the loop below iterates the
            // copy rather than the caller's table.
            System.Data.DataTable rdata = tableName.Copy();
            // The path is built by plain concatenation with no separator added, so Globals.dbPath
            // must already end with a directory separator for filename to resolve inside that
            // folder. Version=3 selects the SQLite 3 file format.
            System.Data.SQLite.SQLiteConnection sqlithconn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            System.Data.SQLite.SQLiteCommand sqlithcmd = new System.Data.SQLite.SQLiteCommand(sqlithconn);
            try
            {
                sqlithconn.Open();
                // The DELETE and all INSERTs run in this one transaction. If any statement throws
                // before Commit, leaving the using block disposes the uncommitted transaction,
                // which rolls it back. The target table then keeps its old rows instead of being
                // left empty or half filled. Running every insert in one transaction also avoids a
                // separate commit per row.
                using (System.Data.SQLite.SQLiteTransaction sqlithtrans = sqlithconn.BeginTransaction())
                {
                    // The 21 parameters are created once and reused for every row; only their
                    // Value changes inside the loop.
                    SQLiteParameter pname001 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname002 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname003 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname004 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname005 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname006 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname007 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname008 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname009 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname010 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname011 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname012 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname013 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname014 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname015 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname016 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname017 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname018 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname019 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname020 = sqlithcmd.CreateParameter();
                    SQLiteParameter pname021 = sqlithcmd.CreateParameter();

                    // Parameter names only have to match the placeholders in the INSERT text,
                    // because binding is by name. The order of the names here and of the Add calls
                    // below therefore has no effect on which column gets which value.
                    pname001.ParameterName = "@paramarea";
                    pname002.ParameterName = "@paramlabel";
                    pname003.ParameterName = "@paramvalue";
                    pname004.ParameterName = "@paramcolor";
                    pname005.ParameterName = "@parama01";
                    pname006.ParameterName = "@parama02";
                    pname007.ParameterName = "@parama03";
                    pname008.ParameterName = "@parama04";
                    pname009.ParameterName = "@parama05";
                    pname010.ParameterName = "@parama06";
                    pname011.ParameterName = "@parama07";
                    pname012.ParameterName = "@parama08";
                    pname013.ParameterName = "@parama09";
                    pname014.ParameterName = "@parama10";
                    pname015.ParameterName = "@parama11";
                    pname016.ParameterName = "@parama12";
                    pname017.ParameterName = "@paramsite";
                    pname018.ParameterName = "@parampt1";
                    pname019.ParameterName = "@parampt2";
                    pname020.ParameterName = "@parampt3";
                    pname021.ParameterName = "@parampt4";

                    sqlithcmd.Parameters.Add(pname001);
                    sqlithcmd.Parameters.Add(pname002);
                    sqlithcmd.Parameters.Add(pname003);
                    sqlithcmd.Parameters.Add(pname004);
                    sqlithcmd.Parameters.Add(pname005);
                    sqlithcmd.Parameters.Add(pname006);
                    sqlithcmd.Parameters.Add(pname007);
                    sqlithcmd.Parameters.Add(pname008);
                    sqlithcmd.Parameters.Add(pname009);
                    sqlithcmd.Parameters.Add(pname010);
                    sqlithcmd.Parameters.Add(pname011);
                    sqlithcmd.Parameters.Add(pname012);
                    sqlithcmd.Parameters.Add(pname013);
                    sqlithcmd.Parameters.Add(pname014);
                    sqlithcmd.Parameters.Add(pname015);
                    sqlithcmd.Parameters.Add(pname016);
                    sqlithcmd.Parameters.Add(pname017);
                    sqlithcmd.Parameters.Add(pname018);
                    sqlithcmd.Parameters.Add(pname019);
                    sqlithcmd.Parameters.Add(pname020);
                    sqlithcmd.Parameters.Add(pname021);

                    // SQLite cannot take a table name as a parameter, so the name is written into
                    // the SQL as a double-quoted identifier, with any embedded double quote
                    // doubled. Example: filesel Sheet"1 becomes "Sheet""1", which SQLite reads
                    // back as the single name Sheet"1.
                    string quotedTable = "\"" + filesel.Replace("\"", "\"\"") + "\"";

                    // Clearing the table first makes the method a full replace rather than an
                    // append. A second call with the same data leaves one copy of each row, not
                    // two.
                    sqlithcmd.CommandText = "DELETE FROM " + quotedTable;
                    sqlithcmd.ExecuteNonQuery();

                    foreach (System.Data.DataRow dr in rdata.Rows)
                    {
                        // Columns and placeholders pair up by position in the two lists, not by
                        // name. So label takes dr[1] and area takes dr[0]; the twelve @parama
                        // placeholders fill Tue through Fri; @paramsite fills PM; and @parampt1 to
                        // @parampt4 fill Sat, ER, Sun and Mon. The target table must have all 21
                        // of these column names.
                        sqlithcmd.CommandText = "INSERT INTO " + quotedTable + " (label, area, value, color, Tue, Eng1, Eng2, Eng3, Tot, Wed, Pre1, Pre2, Pre3, Thu, AM, Fri, PM, Sat, ER, Sun, Mon) Values (@paramlabel , @paramarea, @paramvalue, @paramcolor, @parama01, @parama02, @parama03, @parama04, @parama05, @parama06, @parama07, @parama08, @parama09, @parama10, @parama11, @parama12, @paramsite, @parampt1, @parampt2, @parampt3, @parampt4)";
                        // Values are passed as they are stored in the DataRow, with no conversion;
                        // SQLite stores each one according to the type affinity of its column.
                        sqlithcmd.Parameters["@paramarea"].Value = dr[0];
                        sqlithcmd.Parameters["@paramlabel"].Value = dr[1];
                        sqlithcmd.Parameters["@paramvalue"].Value = dr[2];
                        sqlithcmd.Parameters["@paramcolor"].Value = dr[3];
                        sqlithcmd.Parameters["@parama01"].Value = dr[4];
                        sqlithcmd.Parameters["@parama02"].Value = dr[5];
                        sqlithcmd.Parameters["@parama03"].Value = dr[6];
                        sqlithcmd.Parameters["@parama04"].Value = dr[7];
                        sqlithcmd.Parameters["@parama05"].Value = dr[8];
                        sqlithcmd.Parameters["@parama06"].Value = dr[9];
                        sqlithcmd.Parameters["@parama07"].Value = dr[10];
                        sqlithcmd.Parameters["@parama08"].Value = dr[11];
                        sqlithcmd.Parameters["@parama09"].Value = dr[12];
                        sqlithcmd.Parameters["@parama10"].Value = dr[13];
                        sqlithcmd.Parameters["@parama11"].Value = dr[14];
                        sqlithcmd.Parameters["@parama12"].Value = dr[15];
                        // dr[16] ends up in the PM column, because @paramsite is the seventeenth
                        // placeholder in the VALUES list.
                        sqlithcmd.Parameters["@paramsite"].Value = dr[16];
                        sqlithcmd.Parameters["@parampt1"].Value = dr[17];
                        sqlithcmd.Parameters["@parampt2"].Value = dr[18];
                        sqlithcmd.Parameters["@parampt3"].Value = dr[19];
                        sqlithcmd.Parameters["@parampt4"].Value = dr[20];
                        // Each ExecuteNonQuery inserts one row with the values just assigned. A
                        // value that breaks a table constraint throws here, and the whole
                        // transaction is then rolled back.
                        sqlithcmd.ExecuteNonQuery();
                    }
                    // The deletion and the new rows become visible to other connections only after
                    // Commit.
                    sqlithtrans.Commit();
                }
                sqlithconn.Close();
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown with their original stack trace, so callers see the
                // SQLite or index error directly.
                throw;
            }
        }

        /// <summary>
        /// Replaces the contents of TBLDATA in database file filename with the rows of tableName,
        /// mapping DataRow columns 0 to 40 onto labela01 to labela41 in order. The input needs at
        /// least 41 columns; any later ones are ignored. It follows the same copy, transaction,
        /// delete and insert steps as loadRmetrics, but the table name is fixed.
        /// </summary>
        public void insertRawData_002(System.Data.DataTable tableName, string filename)
        {
            // The body runs only when Globals.testmode is true; when it is false the method
            // returns without touching the database, the reverse of the check in loadRmetrics.
            if (Globals.testmode == true)
            {
                System.Data.DataTable dddata = tableName.Copy();
                System.Data.SQLite.SQLiteConnection sqlithconn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
                System.Data.SQLite.SQLiteCommand sqlithcmd = new System.Data.SQLite.SQLiteCommand(sqlithconn);
                try
                {
                    sqlithconn.Open();
                    // As in loadRmetrics, one transaction covers the DELETE and all inserts, so a
                    // failure on any row rolls back to the previous TBLDATA contents.
                    using (System.Data.SQLite.SQLiteTransaction sqlithtrans = sqlithconn.BeginTransaction())
                    {
                        // The 41 parameters are created once, named @parama01 to @parama41 below,
                        // and reused for every row.
                        SQLiteParameter pname001 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname002 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname003 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname004 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname005 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname006 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname007 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname008 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname009 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname010 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname011 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname012 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname013 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname014 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname015 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname016 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname017 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname018 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname019 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname020 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname021 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname022 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname023 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname024 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname025 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname026 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname027 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname028 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname029 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname030 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname031 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname032 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname033 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname034 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname035 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname036 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname037 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname038 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname039 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname040 = sqlithcmd.CreateParameter();
                        SQLiteParameter pname041 = sqlithcmd.CreateParameter();

                        pname001.ParameterName = "@parama01";
                        pname002.ParameterName = "@parama02";
                        pname003.ParameterName = "@parama03";
                        pname004.ParameterName = "@parama04";
                        pname005.ParameterName = "@parama05";
                        pname006.ParameterName = "@parama06";
                        pname007.ParameterName = "@parama07";
                        pname008.ParameterName = "@parama08";
                        pname009.ParameterName = "@parama09";
                        pname010.ParameterName = "@parama10";
                        pname011.ParameterName = "@parama11";
                        pname012.ParameterName = "@parama12";
                        pname013.ParameterName = "@parama13";
                        pname014.ParameterName = "@parama14";
                        pname015.ParameterName = "@parama15";
                        pname016.ParameterName = "@parama16";
                        pname017.ParameterName = "@parama17";
                        pname018.ParameterName = "@parama18";
                        pname019.ParameterName = "@parama19";
                        pname020.ParameterName = "@parama20";
                        pname021.ParameterName = "@parama21";
                        pname022.ParameterName = "@parama22";
                        pname023.ParameterName = "@parama23";
                        pname024.ParameterName = "@parama24";
                        pname025.ParameterName = "@parama25";
                        pname026.ParameterName = "@parama26";
                        pname027.ParameterName = "@parama27";
                        pname028.ParameterName = "@parama28";
                        pname029.ParameterName = "@parama29";
                        pname030.ParameterName = "@parama30";
                        pname031.ParameterName = "@parama31";
                        pname032.ParameterName = "@parama32";
                        pname033.ParameterName = "@parama33";
                        pname034.ParameterName = "@parama34";
                        pname035.ParameterName = "@parama35";
                        pname036.ParameterName = "@parama36";
                        pname037.ParameterName = "@parama37";
                        pname038.ParameterName = "@parama38";
                        pname039.ParameterName = "@parama39";
                        pname040.ParameterName = "@parama40";
                        pname041.ParameterName = "@parama41";
                    

                        sqlithcmd.Parameters.Add(pname001);
                        sqlithcmd.Parameters.Add(pname002);
                        sqlithcmd.Parameters.Add(pname003);
                        sqlithcmd.Parameters.Add(pname004);
                        sqlithcmd.Parameters.Add(pname005);
                        sqlithcmd.Parameters.Add(pname006);
                        sqlithcmd.Parameters.Add(pname007);
                        sqlithcmd.Parameters.Add(pname008);
                        sqlithcmd.Parameters.Add(pname009);
                        sqlithcmd.Parameters.Add(pname010);
                        sqlithcmd.Parameters.Add(pname011);
                        sqlithcmd.Parameters.Add(pname012);
                        sqlithcmd.Parameters.Add(pname013);
                        sqlithcmd.Parameters.Add(pname014);
                        sqlithcmd.Parameters.Add(pname015);
                        sqlithcmd.Parameters.Add(pname016);
                        sqlithcmd.Parameters.Add(pname017);
                        sqlithcmd.Parameters.Add(pname018);
                        sqlithcmd.Parameters.Add(pname019);
                        sqlithcmd.Parameters.Add(pname020);
                        sqlithcmd.Parameters.Add(pname021);
                        sqlithcmd.Parameters.Add(pname022);
                        sqlithcmd.Parameters.Add(pname023);
                        sqlithcmd.Parameters.Add(pname024);
                        sqlithcmd.Parameters.Add(pname025);
                        sqlithcmd.Parameters.Add(pname026);
                        sqlithcmd.Parameters.Add(pname027);
                        sqlithcmd.Parameters.Add(pname028);
                        sqlithcmd.Parameters.Add(pname029);
                        sqlithcmd.Parameters.Add(pname030);
                        sqlithcmd.Parameters.Add(pname031);
                        sqlithcmd.Parameters.Add(pname032);
                        sqlithcmd.Parameters.Add(pname033);
                        sqlithcmd.Parameters.Add(pname034);
                        sqlithcmd.Parameters.Add(pname035);
                        sqlithcmd.Parameters.Add(pname036);
                        sqlithcmd.Parameters.Add(pname037);
                        sqlithcmd.Parameters.Add(pname038);
                        sqlithcmd.Parameters.Add(pname039);
                        sqlithcmd.Parameters.Add(pname040);
                        sqlithcmd.Parameters.Add(pname041);

                        // TBLDATA is a fixed name written in the SQL, so unlike loadRmetrics no
                        // identifier quoting is needed.
                        sqlithcmd.CommandText = "DELETE FROM TBLDATA";
                        sqlithcmd.ExecuteNonQuery();

                        foreach (System.Data.DataRow dr in dddata.Rows)
                        {
                            // Here placeholder numbers and column numbers line up: @paramaNN fills
                            // labelaNN, and the lines below assign dr[NN-1] to @paramaNN. Example:
                            // dr[0] lands in labela01 and dr[40] in labela41.
                            sqlithcmd.CommandText = "INSERT INTO TBLDATA (labela01, labela02, labela03, labela04, labela05, labela06, labela07, labela08, labela09, labela10, labela11, labela12, labela13, labela14, labela15, labela16, labela17, labela18, labela19, labela20, labela21, labela22, labela23, labela24, labela25, labela26, labela27, labela28, labela29, labela30, labela31, labela32, labela33, labela34, labela35, labela36, labela37, labela38, labela39, labela40, labela41) Values (@parama01 , @parama02, @parama03, @parama04, @parama05, @parama06, @parama07, @parama08, @parama09, @parama10, @parama11, @parama12, @parama13, @parama14, @parama15, @parama16, @parama17, @parama18, @parama19, @parama20, @parama21, @parama22, @parama23, @parama24, @parama25, @parama26, @parama27, @parama28, @parama29, @parama30, @parama31, @parama32, @parama33, @parama34, @parama35, @parama36, @parama37, @parama38, @parama39, @parama40, @parama41)";
                            sqlithcmd.Parameters["@parama01"].Value = dr[0];
                            sqlithcmd.Parameters["@parama02"].Value = dr[1];
                            sqlithcmd.Parameters["@parama03"].Value = dr[2];
                            sqlithcmd.Parameters["@parama04"].Value = dr[3];
                            sqlithcmd.Parameters["@parama05"].Value = dr[4];
                            sqlithcmd.Parameters["@parama06"].Value = dr[5];
                            sqlithcmd.Parameters["@parama07"].Value = dr[6];
                            sqlithcmd.Parameters["@parama08"].Value = dr[7];
                            sqlithcmd.Parameters["@parama09"].Value = dr[8];
                            sqlithcmd.Parameters["@parama10"].Value = dr[9];
                            sqlithcmd.Parameters["@parama11"].Value = dr[10];
                            sqlithcmd.Parameters["@parama12"].Value = dr[11];
                            sqlithcmd.Parameters["@parama13"].Value = dr[12];
                            sqlithcmd.Parameters["@parama14"].Value = dr[13];
                            sqlithcmd.Parameters["@parama15"].Value = dr[14];
                            sqlithcmd.Parameters["@parama16"].Value = dr[15];
                            sqlithcmd.Parameters["@parama17"].Value = dr[16];
                            sqlithcmd.Parameters["@parama18"].Value = dr[17];
                            sqlithcmd.Parameters["@parama19"].Value = dr[18];
                            sqlithcmd.Parameters["@parama20"].Value = dr[19];
                            sqlithcmd.Parameters["@parama21"].Value = dr[20];
                            sqlithcmd.Parameters["@parama22"].Value = dr[21];
                            sqlithcmd.Parameters["@parama23"].Value = dr[22];
                            sqlithcmd.Parameters["@parama24"].Value = dr[23];
                            sqlithcmd.Parameters["@parama25"].Value = dr[24];
                            sqlithcmd.Parameters["@parama26"].Value = dr[25];
                            sqlithcmd.Parameters["@parama27"].Value = dr[26];
                            sqlithcmd.Parameters["@parama28"].Value = dr[27];
                            sqlithcmd.Parameters["@parama29"].Value = dr[28];
                            sqlithcmd.Parameters["@parama30"].Value = dr[29];
                            sqlithcmd.Parameters["@parama31"].Value = dr[30];
                            sqlithcmd.Parameters["@parama32"].Value = dr[31];
                            sqlithcmd.Parameters["@parama33"].Value = dr[32];
                            sqlithcmd.Parameters["@parama34"].Value = dr[33];
                            sqlithcmd.Parameters["@parama35"].Value = dr[34];
                            sqlithcmd.Parameters["@parama36"].Value = dr[35];
                            sqlithcmd.Parameters["@parama37"].Value = dr[36];
                            sqlithcmd.Parameters["@parama38"].Value = dr[37];
                            sqlithcmd.Parameters["@parama39"].Value = dr[38];
                            sqlithcmd.Parameters["@parama40"].Value = dr[39];
                            sqlithcmd.Parameters["@parama41"].Value = dr[40];
                            
                            // Each call inserts one row, so rows go in the order they appear in
                            // the copied DataTable.
                            sqlithcmd.ExecuteNonQuery();
                        }
                        sqlithtrans.Commit();
                    }
                    sqlithconn.Close();
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs sql against database file filename and returns the first column of the result as
        /// one string. Each value is converted with ToString, left-padded with '0' to a shared
        /// width, sorted, and joined with " - ". Only column 0 is read, so other columns in the
        /// result are ignored. A query that returns no rows yields an empty string.
        /// </summary>
        public string GetDataString(string filename, string sql)
        {
            System.Data.SQLite.SQLiteConnection localconn = new System.Data.SQLite.SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            try
            {
                localconn.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(sql, localconn);
                // Fill loads every row of the query result into memory before any formatting
                // starts, which is why the connection can be closed right after.
                da.Fill(dt);
                localconn.Close();

                List<String> temparray = new List<String>();
                // The width is the length of the longest first-column string, but never less than
                // 2. Example: values 7, 12 and 3 have lengths 1, 2 and 1, so the width is 2. On an
                // empty result, DefaultIfEmpty(0) keeps Max from throwing, and Math.Max then gives
                // 2. PadLeft leaves any string already at or above the width unchanged.
                int width = Math.Max(2, dt.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString().Length).DefaultIfEmpty(0).Max());
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // Padding to a common width makes plain string sorting match numeric order for
                    // non-negative integers: 7, 12 and 3 become 07, 12 and 03.
                    temparray.Add(dt.Rows[i][0].ToString().PadLeft(width, '0'));
                }
                // List.Sort uses the default string comparer, so the order is by string value, not
                // by number. That order matches numeric order only because the values were padded
                // to equal length. Duplicate values are kept and end up next to each other.
                temparray.Sort();
                // Continuing the example, the result is "03 - 07 - 12"; a single row gives just
                // its padded value with no separator.
                return string.Join(" - ", temparray);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
