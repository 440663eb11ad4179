/*
 * Rebuilds result tables in SQLite database files. The four load methods share one pattern: skip
 * everything when Globals.SKIP_SQL_WRITES is set, open the file named by filename, and in one
 * transaction delete every row of the table named filesel and insert each DataTable row by column
 * position. createMinMaxList reads the distinct trial blocks from the ANALYSIS database and, for
 * each block and each of the columns val1 to val30, records the lot number and value at the
 * minimum and at the maximum. It reports progress after each block and hands the finished
 * six-column table to loadMinMax, with target table "MinMax_" + filesel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Threading;

namespace Subsystem
{
    public partial class SqlLib
    {

        /// <summary>
        /// Replaces the whole contents of table filesel with the rows of tableName, reading eight
        /// columns by position in the order val, LOTNUMBERD_VAL, LOTNUMBERW_VAL, LOTNUMBER_VAL,
        /// WAFERNUMBERD_VAL, WAFERNUMBERW_VAL, WAFERNUMBER_VAL, trials_block. An empty tableName
        /// leaves the target table empty once the transaction commits.
        /// </summary>
        public void loadmaxmetrics_001(DataTable tableName, string filename, string filesel)
        {
            // With the flag set, the method returns without opening a connection or touching the
            // file.
            if (!Globals.SKIP_SQL_WRITES)
            {
                // Rows are read from this copy, not from the caller's table.
                DataTable data = tableName.Copy();
                // The path is built by plain concatenation, so filename "ANALYSIS" opens
                // Globals.dbPath + "ANALYSIS" + Globals.AppDbSuffix behind the connection-string
                // prefix. The connection is not in a using block and is closed only on the success
                // path.
                SQLiteConnection conn = new SQLiteConnection(Globals.strConnection + Globals.dbPath + filename + Globals.AppDbSuffix);
                // One command serves both the DELETE and every INSERT. The parameters are attached
                // once and only their values change per row.
                SQLiteCommand cmdInsert = new SQLiteCommand(conn);

                try
                {
                    conn.Open();
                    // The DELETE and all INSERTs commit together. If anything throws before
                    // Commit, disposing the transaction rolls it back, so the table keeps its
                    // previous rows.
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        SQLiteParameter param = cmdInsert.CreateParameter();
                        SQLiteParameter param2 = cmdInsert.CreateParameter();
                        SQLiteParameter param3 = cmdInsert.CreateParameter();
                        SQLiteParameter param4 = cmdInsert.CreateParameter();
                        SQLiteParameter param5 = cmdInsert.CreateParameter();
                        SQLiteParameter param6 = cmdInsert.CreateParameter();
                        SQLiteParameter param7 = cmdInsert.CreateParameter();
                        SQLiteParameter param8 = cmdInsert.CreateParameter();
                        // Each name must match a placeholder in the INSERT text exactly, or SQLite
                        // reports a missing parameter.
                        param.ParameterName = "@Val";
                        param2.ParameterName = "@LOTNUMBERD_VAL";
                        param3.ParameterName = "@LOTNUMBERW_VAL";
                        param4.ParameterName = "@LOTNUMBER_VAL";
                        param5.ParameterName = "@WAFERNUMBERD_VAL";
                        param6.ParameterName = "@WAFERNUMBERW_VAL";
                        param7.ParameterName = "@WAFERNUMBER_VAL";
                        param8.ParameterName = "@trials_block";
                        cmdInsert.Parameters.Add(param);
                        cmdInsert.Parameters.Add(param2);
                        cmdInsert.Parameters.Add(param3);
                        cmdInsert.Parameters.Add(param4);
                        cmdInsert.Parameters.Add(param5);
                        cmdInsert.Parameters.Add(param6);
                        cmdInsert.Parameters.Add(param7);
                        cmdInsert.Parameters.Add(param8);

                        //****************insert into max_metrics**********
                        cmdInsert.CommandText = "DELETE FROM " + filesel;
                        // With no WHERE clause, every existing row is removed. This statement has
                        // no placeholders, so the attached parameters go unused here.
                        cmdInsert.ExecuteNonQuery();

                        foreach (DataRow r in data.Rows)
                        {
                            // The table name is concatenated rather than bound, because SQLite
                            // parameters can only carry values, not identifiers.
                            cmdInsert.CommandText = "INSERT INTO " + filesel + "(val,LOTNUMBERD_VAL,LOTNUMBERW_VAL,LOTNUMBER_VAL,WAFERNUMBERD_VAL,WAFERNUMBERW_VAL,WAFERNUMBER_VAL,trials_block) VALUES(@Val,@LOTNUMBERD_VAL,@LOTNUMBERW_VAL,@LOTNUMBER_VAL,@WAFERNUMBERD_VAL,@WAFERNUMBERW_VAL,@WAFERNUMBER_VAL,@trials_block)";
                            // Columns are taken by index, so a source table with fewer than eight
                            // columns throws IndexOutOfRangeException and the transaction rolls
                            // back. DBNull cells are written as NULL.
                            param.Value = r[0];
                            param2.Value = r[1];
                            param3.Value = r[2];
                            param4.Value = r[3];
                            param5.Value = r[4];
                            param6.Value = r[5];
                            param7.Value = r[6];
                            param8.Value = r[7];
                            cmdInsert.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    conn.Close();
                }
                catch (Exception)
                {
                    // A bare throw keeps the original stack trace. The catch adds no handling, and
                    // the connection stays open on this path.
                    throw;
                }
            }
        }

        /// <summary>
        /// Same steps and the same eight-column layout as loadmaxmetrics_001. Which table is
        /// cleared and filled depends only on filesel.
        /// </summary>
        public void loadmaxRawmetrics_001(DataTable tableName, string filename, string filesel)
        {
            if (!Globals.SKIP_SQL_WRITES)
            {
                DataTable data = tableName.Copy();
                SQLiteConnection conn = new SQLiteConnection(Globals.strConnection + Globals.dbPath + filename + Globals.AppDbSuffix);
                SQLiteCommand cmdInsert = new SQLiteCommand(conn);

                try
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        SQLiteParameter param = cmdInsert.CreateParameter();
                        SQLiteParameter param2 = cmdInsert.CreateParameter();
                        SQLiteParameter param3 = cmdInsert.CreateParameter();
                        SQLiteParameter param4 = cmdInsert.CreateParameter();
                        SQLiteParameter param5 = cmdInsert.CreateParameter();
                        SQLiteParameter param6 = cmdInsert.CreateParameter();
                        SQLiteParameter param7 = cmdInsert.CreateParameter();
                        SQLiteParameter param8 = cmdInsert.CreateParameter();
                        param.ParameterName = "@Val";
                        param2.ParameterName = "@LOTNUMBERD_VAL";
                        param3.ParameterName = "@LOTNUMBERW_VAL";
                        param4.ParameterName = "@LOTNUMBER_VAL";
                        param5.ParameterName = "@WAFERNUMBERD_VAL";
                        param6.ParameterName = "@WAFERNUMBERW_VAL";
                        param7.ParameterName = "@WAFERNUMBER_VAL";
                        param8.ParameterName = "@trials_block";
                        cmdInsert.Parameters.Add(param);
                        cmdInsert.Parameters.Add(param2);
                        cmdInsert.Parameters.Add(param3);
                        cmdInsert.Parameters.Add(param4);
                        cmdInsert.Parameters.Add(param5);
                        cmdInsert.Parameters.Add(param6);
                        cmdInsert.Parameters.Add(param7);
                        cmdInsert.Parameters.Add(param8);
                        // The clear comes first, so the table ends up holding only the rows
                        // inserted below.
                        cmdInsert.CommandText = "DELETE FROM " + filesel;
                        cmdInsert.ExecuteNonQuery();

                        //****************insert into max_metrics_RAW**********
                        foreach (DataRow r in data.Rows)
                        {
                            cmdInsert.CommandText = "INSERT INTO " + filesel + "(val,LOTNUMBERD_VAL,LOTNUMBERW_VAL,LOTNUMBER_VAL,WAFERNUMBERD_VAL,WAFERNUMBERW_VAL,WAFERNUMBER_VAL,trials_block) VALUES(@Val,@LOTNUMBERD_VAL,@LOTNUMBERW_VAL,@LOTNUMBER_VAL,@WAFERNUMBERD_VAL,@WAFERNUMBERW_VAL,@WAFERNUMBER_VAL,@trials_block)";
                            // Positional mapping as in loadmaxmetrics_001: column 0 goes to val
                            // and column 7 to trials_block.
                            param.Value = r[0];
                            param2.Value = r[1];
                            param3.Value = r[2];
                            param4.Value = r[3];
                            param5.Value = r[4];
                            param6.Value = r[5];
                            param7.Value = r[6];
                            param8.Value = r[7];
                            cmdInsert.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    conn.Close();
                }
                catch (Exception)
                {
                    throw;
                }

            }
        }

        /// <summary>
        /// Six-column variant of the same replace-all load. Positions 0 to 5 map to nameID,
        /// min_val, max_val, mindu_ID, maxdu_ID and trialsblock, which matches the layout
        /// createMinMaxList builds.
        /// </summary>
        public void loadMinMax_001(DataTable tableName, string filename, string filesel)
        {
            if (!Globals.SKIP_SQL_WRITES)
            {

                DataTable data = tableName.Copy();
                SQLiteConnection conn = new SQLiteConnection(Globals.strConnection + Globals.dbPath + filename + Globals.AppDbSuffix);
                SQLiteCommand cmdInsert = new SQLiteCommand(conn);

                try
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        SQLiteParameter param = cmdInsert.CreateParameter();
                        SQLiteParameter param2 = cmdInsert.CreateParameter();
                        SQLiteParameter param3 = cmdInsert.CreateParameter();
                        SQLiteParameter param4 = cmdInsert.CreateParameter();
                        SQLiteParameter param5 = cmdInsert.CreateParameter();
                        SQLiteParameter param6 = cmdInsert.CreateParameter();
                        param.ParameterName = "@nameID";
                        param2.ParameterName = "@min_val";
                        param3.ParameterName = "@max_val";
                        param4.ParameterName = "@mindu_ID";
                        param5.ParameterName = "@maxdu_ID";
                        param6.ParameterName = "@trialsblock";
                        cmdInsert.Parameters.Add(param);
                        cmdInsert.Parameters.Add(param2);
                        cmdInsert.Parameters.Add(param3);
                        cmdInsert.Parameters.Add(param4);
                        cmdInsert.Parameters.Add(param5);
                        cmdInsert.Parameters.Add(param6);

                        //***************INSERT INTO minmax_table  ***********
                        cmdInsert.CommandText = "DELETE FROM " + filesel;
                        // Clearing before inserting means a second call with the same data leaves
                        // one copy, not two.
                        cmdInsert.ExecuteNonQuery();

                        //****************insert into minmax_list**************
                        foreach (DataRow r in data.Rows)
                        {
                            cmdInsert.CommandText = "INSERT INTO " + filesel + "(nameID,min_val,max_val,mindu_ID,maxdu_ID,trialsblock) VALUES(@nameID,@min_val,@max_val,@mindu_ID,@maxdu_ID,@trialsblock)";
                            // For a table from createMinMaxList, position 0 is the "valN" column
                            // name, 1 and 2 are the lot and value at the minimum, 3 and 4 the lot
                            // and value at the maximum, and 5 is the block.
                            param.Value = r[0];
                            param2.Value = r[1];
                            param3.Value = r[2];
                            param4.Value = r[3];
                            param5.Value = r[4];
                            param6.Value = r[5];
                            cmdInsert.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    conn.Close();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Identical to loadMinMax_001 in parameters, column order and replace-all behaviour. Only
        /// the filesel passed by the caller sets it apart.
        /// </summary>
        public void loadMinMaxR_001(DataTable tableName, string filename, string filesel)
        {
            if (!Globals.SKIP_SQL_WRITES)
            {
                DataTable data = tableName.Copy();
                SQLiteConnection conn = new SQLiteConnection(Globals.strConnection + Globals.dbPath + filename + Globals.AppDbSuffix);
                SQLiteCommand cmdInsert = new SQLiteCommand(conn);

                try
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        SQLiteParameter param = cmdInsert.CreateParameter();
                        SQLiteParameter param2 = cmdInsert.CreateParameter();
                        SQLiteParameter param3 = cmdInsert.CreateParameter();
                        SQLiteParameter param4 = cmdInsert.CreateParameter();
                        SQLiteParameter param5 = cmdInsert.CreateParameter();
                        SQLiteParameter param6 = cmdInsert.CreateParameter();
                        param.ParameterName = "@nameID";
                        param2.ParameterName = "@min_val";
                        param3.ParameterName = "@max_val";
                        param4.ParameterName = "@mindu_ID";
                        param5.ParameterName = "@maxdu_ID";
                        param6.ParameterName = "@trialsblock";
                        cmdInsert.Parameters.Add(param);
                        cmdInsert.Parameters.Add(param2);
                        cmdInsert.Parameters.Add(param3);
                        cmdInsert.Parameters.Add(param4);
                        cmdInsert.Parameters.Add(param5);
                        cmdInsert.Parameters.Add(param6);
                        cmdInsert.CommandText = "DELETE FROM " + filesel;
                        cmdInsert.ExecuteNonQuery();

                        //****************insert into minmax_list_RAW**************
                        foreach (DataRow r in data.Rows)
                        {
                            cmdInsert.CommandText = "INSERT INTO " + filesel + "(nameID,min_val,max_val,mindu_ID,maxdu_ID,trialsblock) VALUES(@nameID,@min_val,@max_val,@mindu_ID,@maxdu_ID,@trialsblock)";
                            param.Value = r[0];
                            param2.Value = r[1];
                            param3.Value = r[2];
                            param4.Value = r[3];
                            param5.Value = r[4];
                            param6.Value = r[5];
                            cmdInsert.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    conn.Close();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public void createMinMaxList(string filesel)
        {

            // With writes disabled, the method returns before any query runs and produces no
            // table.
            if (Globals.SKIP_SQL_WRITES)
            {
                return;
            }
            DataTable dataTableMetricsONLY = new DataTable();
            List<string> uniqueblocklist = new List<string>();
            // The same database supplies the block list, the source table filesel, and the file
            // loadMinMax writes to.
            string filename = "ANALYSIS";

            // The blocks come back in ascending TRIALS_BLOCK order. That order fixes both the
            // order of rows in the result and the index passed to progressCallback.
            dataTableMetricsONLY = GetDataSet(filename, "SELECT DISTINCT TRIALS_BLOCK FROM BLOCK_TABLE_MASTER ORDER BY TRIALS_BLOCK ASC");

            uniqueblocklist.Clear();
            foreach (DataRow dr in dataTableMetricsONLY.Rows)
            {
                // The cast requires each TRIALS_BLOCK value to be stored as text. An integer or
                // NULL there throws InvalidCastException before any result is built.
                uniqueblocklist.Add((string)dr[0]);
            }
            //***********insert into minmax_table**********
            DataTable table = new DataTable();
            // The bounds 0 to 5 inclusive create six untyped columns, matching the six parameters
            // of loadMinMax_001.
            for (int a = 0; a <= 5; a++)
            {
                table.Columns.Add();
            }
            using (SQLiteConnection conn = new SQLiteConnection(Globals.strConnection + Globals.dbPath + filename + Globals.AppDbSuffix))
            {
                conn.Open();
                for (int i = 0; i < uniqueblocklist.Count; i++)
                {//Check for min and max values
                    // Each block yields exactly 30 rows, one per column val1 to val30. For
                    // example, 4 blocks give 120 rows, and filesel must have all thirty columns or
                    // the query fails.
                    for (int j = 1; j <= 30; j++)
                    {
                        string column = "val" + j.ToString();
                        DataRow dr = table.NewRow();
                        dr[0] = column;
                        // The subquery finds the block's minimum of this column, and the outer
                        // query returns every row holding that value. With ties, the while loop
                        // below overwrites dr[1] and dr[2], so the last row read wins. If the
                        // block has no rows, or the column is all NULL, nothing matches and both
                        // cells stay DBNull.
                        using (SQLiteCommand selectCommand = new SQLiteCommand("SELECT LOTNUMBER_VAL, " + column + " FROM " + filesel + " WHERE TRIALS_BLOCK=@block AND " + column + "=(SELECT min(" + column + ") FROM " + filesel + " WHERE TRIALS_BLOCK=@block)", conn))
                        {
                            selectCommand.Parameters.AddWithValue("@block", uniqueblocklist[i]);

                            using (SQLiteDataReader r = selectCommand.ExecuteReader())
                            {
                                while (r.Read())
                                {
                                    // GetInt32 and GetDouble need an integer lot number and a
                                    // numeric value. A NULL or text value here throws and ends the
                                    // whole method. Both are stored as strings.
                                    dr[1] = Convert.ToString(r.GetInt32(0)); //LOT NUMBER
                                    dr[2] = Convert.ToString(r.GetDouble(1));

                                }
                            }
                        }

                        // Same lookup for the maximum. Ties again resolve to the last row read,
                        // and no match leaves dr[3] and dr[4] empty.
                        using (SQLiteCommand selectCommand = new SQLiteCommand("SELECT LOTNUMBER_VAL, " + column + " FROM " + filesel + " WHERE TRIALS_BLOCK=@block AND " + column + "=(SELECT max(" + column + ") FROM " + filesel + " WHERE TRIALS_BLOCK=@block)", conn))
                        {
                            selectCommand.Parameters.AddWithValue("@block", uniqueblocklist[i]);
                            using (SQLiteDataReader r = selectCommand.ExecuteReader())
                            {
                                while (r.Read())
                                {
                                    dr[3] = Convert.ToString(r.GetInt32(0));
                                    dr[4] = Convert.ToString(r.GetDouble(1));

                                }
                            }
                        }
                        // The block id goes in the last column, so rows from different blocks stay
                        // apart in the target table.
                        dr[5] = uniqueblocklist[i].ToString();//BlOCK #

                        table.Rows.Add(dr);

                    }
                    // Called once per block, after all 30 rows for it are built, with the
                    // zero-based block index.
                    progressCallback(i);
                    // The one-second pause happens only on the block at index 87, so block lists
                    // shorter than 88 never pause.
                    if (i == 87)//Thread.Sleep for showing progress
                    {
                        Thread.Sleep(1000);
                    }
                    // Pumps the Windows Forms message queue on the calling thread, so pending UI
                    // messages such as repaints run between blocks of this long loop.
                    System.Windows.Forms.Application.DoEvents();
                }
                // Runs inside the using block, after every block is done, so the reading
                // connection is still open during the load. For filesel "metrics", the target
                // table is "MinMax_metrics" in the ANALYSIS file.
                loadMinMax(table, filename, "MinMax_" + filesel);
            }
        }




    }

}
