/*
 * Helpers that open a SQLite file named by Globals.dbPath followed by a file name, then either
 * read query results into strings or replace a table's contents with the rows of a DataTable.
 * Reads come back as a single string, or as flat lists holding two or three values per result row.
 * The four load methods delete every row of the named table and insert the given rows again inside
 * one transaction. createMinMaxList_002 and createMinMaxRawList_002 go over each fleet name in
 * fleetstats. For each one they gather the largest and smallest value of columns tmp1 upward, with
 * the uuid of the row that holds each value. They collect the results in a six-column DataTable
 * and hand it to loadMinMax or loadMinMaxR, which write it to a table named "MinMax_" plus the
 * source table name in the fleetstats database.
 */
namespace Subsystem
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Threading;
    using System.Windows.Forms;

    public partial class SqlLib
    {
        /// <summary>
        /// Runs sql against the named database and returns the first column of the first row as
        /// text. ExecuteScalar gives null when there is no row, and that case becomes an empty
        /// string. A NULL value comes back as DBNull, whose ToString is also empty, so callers
        /// cannot tell "no row" from "NULL".
        /// </summary>
        public string getSingleValue(string filename, string sql)
        {
            string value;
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            conn.Open();
            SQLiteCommand command = new SQLiteCommand(conn)
            {
                CommandText = sql
            };
            // The connection is closed right after the scalar is read, so the result is held as an
            // object before any conversion.
            object result = command.ExecuteScalar();
            conn.Close();
            if (result != null)
            {
                value = result.ToString();
            }
            else
            {
                value = "";
            }
            return value;
        }

        /// <summary>
        /// Returns the result rows flattened into one list, two entries per row: the first column
        /// read as a 32-bit integer and the second as a double. For example, rows (3, 1.5) and (4,
        /// 2.0) give ["3", "1.5", "4", "2"]. Callers must read the list in steps of two.
        /// </summary>
        public List<string> getXy(string filename, string sql)
        {
            List<string> list = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;"))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Convert.ToString formats with the current culture, so the decimal
                            // separator of the double may be a comma on some systems.
                            list.Add(Convert.ToString(reader.GetInt32(0)));
                            list.Add(Convert.ToString(reader.GetDouble(1)));
                        }
                    }
                }
                conn.Close();
            }
            return list;
        }

        /// <summary>
        /// Like getXy but with three integer columns per row, so the list holds three entries per
        /// row. For example, a row (1, 2, 3) adds "1", "2", "3".
        /// </summary>
        public List<string> getXyz(string filename, string sql)
        {
            List<string> list = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;"))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(Convert.ToString(reader.GetInt32(0)));
                            list.Add(Convert.ToString(reader.GetInt32(1)));
                            list.Add(Convert.ToString(reader.GetInt32(2)));
                        }
                    }
                }
                conn.Close();
            }
            return list;
        }

        /// <summary>
        /// Replaces every row of table filesel with the rows of tableName, taking the first eight
        /// columns of each row in order. The delete and all inserts share one transaction, so if
        /// any statement throws before Commit, disposing the transaction rolls the table back to
        /// its old contents.
        /// </summary>
        public void loadmaxmetrics(DataTable tableName, string filename, string filesel)
        {
            // Rows are read from a copy made at call time, not from the caller's table.
            DataTable table = tableName.Copy();
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand command = new SQLiteCommand(conn);
            try
            {
                conn.Open();
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    // The eight parameters are created and attached once; only their values change
                    // for each row, and they are bound by the names used in the insert text.
                    SQLiteParameter parameter1 = command.CreateParameter();
                    SQLiteParameter parameter2 = command.CreateParameter();
                    SQLiteParameter parameter3 = command.CreateParameter();
                    SQLiteParameter parameter4 = command.CreateParameter();
                    SQLiteParameter parameter5 = command.CreateParameter();
                    SQLiteParameter parameter6 = command.CreateParameter();
                    SQLiteParameter parameter7 = command.CreateParameter();
                    SQLiteParameter parameter8 = command.CreateParameter();
                    parameter1.ParameterName = "@_date";
                    parameter2.ParameterName = "@maxpitchplus";
                    parameter3.ParameterName = "@maxpitchminus";
                    parameter4.ParameterName = "@maxrollplus";
                    parameter5.ParameterName = "@maxrollminus";
                    parameter6.ParameterName = "@maxyawplus";
                    parameter7.ParameterName = "@maxyawminus";
                    parameter8.ParameterName = "@currime";
                    command.Parameters.Add(parameter1);
                    command.Parameters.Add(parameter2);
                    command.Parameters.Add(parameter3);
                    command.Parameters.Add(parameter4);
                    command.Parameters.Add(parameter5);
                    command.Parameters.Add(parameter6);
                    command.Parameters.Add(parameter7);
                    command.Parameters.Add(parameter8);
                    // The table name is placed directly into the SQL text and cannot be a
                    // parameter, so filesel must be a valid table name in this database.
                    command.CommandText = "delete from " + filesel;
                    command.ExecuteNonQuery();
                    foreach (DataRow row in table.Rows)
                    {
                        // This insert gives no column list, so the target table's column order
                        // must match these eight values exactly: row[0] goes to the first column,
                        // row[7] to the eighth.
                        command.CommandText = "insert into " + filesel + " values (@_date, @maxpitchplus,@maxpitchminus, @maxrollplus,@maxrollminus,@maxyawplus,@maxyawminus,@currime)";
                        parameter1.Value = row[0];
                        parameter2.Value = row[1];
                        parameter3.Value = row[2];
                        parameter4.Value = row[3];
                        parameter5.Value = row[4];
                        parameter6.Value = row[5];
                        parameter7.Value = row[6];
                        parameter8.Value = row[7];
                        command.ExecuteNonQuery();
                    }
                    // Commit happens only after every row has been inserted; rows inserted before
                    // a failure never become visible.
                    transaction.Commit();
                }
                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as loadmaxmetrics, but the insert names its eight target columns, so the table's
        /// column order does not matter and any other columns it has get their defaults.
        /// </summary>
        public void loadmaxRawmetrics(DataTable tableName, string filename, string filesel)
        {
            DataTable table = tableName.Copy();
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand command = new SQLiteCommand(conn);
            try
            {
                conn.Open();
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    SQLiteParameter parameter1 = command.CreateParameter();
                    SQLiteParameter parameter2 = command.CreateParameter();
                    SQLiteParameter parameter3 = command.CreateParameter();
                    SQLiteParameter parameter4 = command.CreateParameter();
                    SQLiteParameter parameter5 = command.CreateParameter();
                    SQLiteParameter parameter6 = command.CreateParameter();
                    SQLiteParameter parameter7 = command.CreateParameter();
                    SQLiteParameter parameter8 = command.CreateParameter();
                    parameter1.ParameterName = "@_date";
                    parameter2.ParameterName = "@maxpitchplus";
                    parameter3.ParameterName = "@maxpitchminus";
                    parameter4.ParameterName = "@maxrollplus";
                    parameter5.ParameterName = "@maxrollminus";
                    parameter6.ParameterName = "@maxyawplus";
                    parameter7.ParameterName = "@maxyawminus";
                    parameter8.ParameterName = "@currime";
                    command.Parameters.Add(parameter1);
                    command.Parameters.Add(parameter2);
                    command.Parameters.Add(parameter3);
                    command.Parameters.Add(parameter4);
                    command.Parameters.Add(parameter5);
                    command.Parameters.Add(parameter6);
                    command.Parameters.Add(parameter7);
                    command.Parameters.Add(parameter8);
                    command.CommandText = "delete from " + filesel;
                    command.ExecuteNonQuery();
                    foreach (DataRow row in table.Rows)
                    {
                        command.CommandText = "insert into " + filesel + " (_date, maxpitchplus,maxpitchminus, maxrollplus,maxrollminus,maxyawplus,maxyawminus,currime) values(@_date, @maxpitchplus,@maxpitchminus, @maxrollplus,@maxrollminus,@maxyawplus,@maxyawminus,@currime)";
                        parameter1.Value = row[0];
                        parameter2.Value = row[1];
                        parameter3.Value = row[2];
                        parameter4.Value = row[3];
                        parameter5.Value = row[4];
                        parameter6.Value = row[5];
                        parameter7.Value = row[6];
                        parameter8.Value = row[7];
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the contents of table filesel with six values per row, inside one transaction,
        /// in the same way as the eight-column loaders. createMinMaxList_002 calls it with rows
        /// shaped as column name, max uuid, max value, min uuid, min value, fleet name.
        /// </summary>
        public void loadMinMax(DataTable tableName, string filename, string filesel)
        {
            DataTable table = tableName.Copy();
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand command = new SQLiteCommand(conn);
            try
            {
                conn.Open();
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    SQLiteParameter parameter1 = command.CreateParameter();
                    SQLiteParameter parameter2 = command.CreateParameter();
                    SQLiteParameter parameter3 = command.CreateParameter();
                    SQLiteParameter parameter4 = command.CreateParameter();
                    SQLiteParameter parameter5 = command.CreateParameter();
                    SQLiteParameter parameter6 = command.CreateParameter();
                    parameter1.ParameterName = "@_date";
                    parameter2.ParameterName = "@maxpitchplus";
                    parameter3.ParameterName = "@maxpitchminus";
                    parameter4.ParameterName = "@maxrollplus";
                    parameter5.ParameterName = "@maxrollminus";
                    // The sixth column, maxint, receives row[5]; from createMinMaxList_002 that is
                    // the fleet name.
                    parameter6.ParameterName = "@maxint";
                    command.Parameters.Add(parameter1);
                    command.Parameters.Add(parameter2);
                    command.Parameters.Add(parameter3);
                    command.Parameters.Add(parameter4);
                    command.Parameters.Add(parameter5);
                    command.Parameters.Add(parameter6);
                    command.CommandText = "delete from " + filesel;
                    command.ExecuteNonQuery();
                    foreach (DataRow row in table.Rows)
                    {
                        command.CommandText = "insert into " + filesel + " (_date, maxpitchplus,maxpitchminus, maxrollplus,maxrollminus,maxint) values(@_date, @maxpitchplus,@maxpitchminus, @maxrollplus,@maxrollminus,@maxint)";
                        // Values go in by position: from createMinMaxList_002, row[0] is a name
                        // such as "tmp3", which lands in _date, and the max and min uuid and value
                        // pairs fill the next four columns.
                        parameter1.Value = row[0];
                        parameter2.Value = row[1];
                        parameter3.Value = row[2];
                        parameter4.Value = row[3];
                        parameter5.Value = row[4];
                        parameter6.Value = row[5];
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same steps and column mapping as loadMinMax; createMinMaxRawList_002 calls it to store
        /// its forty-column results.
        /// </summary>
        public void loadMinMaxR(DataTable tableName, string filename, string filesel)
        {
            DataTable table = tableName.Copy();
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand command = new SQLiteCommand(conn);
            try
            {
                conn.Open();
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    SQLiteParameter parameter1 = command.CreateParameter();
                    SQLiteParameter parameter2 = command.CreateParameter();
                    SQLiteParameter parameter3 = command.CreateParameter();
                    SQLiteParameter parameter4 = command.CreateParameter();
                    SQLiteParameter parameter5 = command.CreateParameter();
                    SQLiteParameter parameter6 = command.CreateParameter();
                    parameter1.ParameterName = "@_date";
                    parameter2.ParameterName = "@maxpitchplus";
                    parameter3.ParameterName = "@maxpitchminus";
                    parameter4.ParameterName = "@maxrollplus";
                    parameter5.ParameterName = "@maxrollminus";
                    parameter6.ParameterName = "@maxint";
                    command.Parameters.Add(parameter1);
                    command.Parameters.Add(parameter2);
                    command.Parameters.Add(parameter3);
                    command.Parameters.Add(parameter4);
                    command.Parameters.Add(parameter5);
                    command.Parameters.Add(parameter6);
                    command.CommandText = "delete from " + filesel;
                    command.ExecuteNonQuery();
                    foreach (DataRow row in table.Rows)
                    {
                        command.CommandText = "insert into " + filesel + " (_date, maxpitchplus,maxpitchminus, maxrollplus,maxrollminus,maxint) values(@_date, @maxpitchplus,@maxpitchminus, @maxrollplus,@maxrollminus,@maxint)";
                        parameter1.Value = row[0];
                        parameter2.Value = row[1];
                        parameter3.Value = row[2];
                        parameter4.Value = row[3];
                        parameter5.Value = row[4];
                        parameter6.Value = row[5];
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// For each fleet name in fleetstats and each column tmp1 to tmp30 of table filesel, finds
        /// the highest and lowest value and the uuid of the row holding it. The result is
        /// list.Count times 30 rows; for example, 3 fleets give 90 rows. They are then written to
        /// MinMax_ plus filesel.
        /// </summary>
        public void createMinMaxList_002(string filesel)
        {
            string filename = "fleetstats";
            // Each fleetstats row adds one name, so a name that appears twice is processed twice
            // and gives duplicate groups of rows. The (string) cast throws if a fleetname is NULL.
            DataTable dataSet = this.GetDataSet(filename, "select fleetname from fleetstats");
            List<string> list = new List<string>();
            foreach (DataRow row in dataSet.Rows)
            {
                list.Add((string)row[0]);
            }
            // Six unnamed columns, filled by index: column name, max uuid, max value, min uuid,
            // min value, fleet name.
            DataTable table = new DataTable();
            for (int j = 0; j <= 5; j++)
            {
                table.Columns.Add();
            }
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;"))
            {
                conn.Open();
                for (int k = 0; k < list.Count; k++)
                {
                    // i runs from 0 to 29, giving column names tmp1 through tmp30.
                    for (int i = 0; i <= 29; i++)
                    {
                        string column = "tmp" + (i + 1).ToString();
                        DataRow row = table.NewRow();
                        row[0] = column;
                        // With an aggregate and no GROUP BY the query returns exactly one row, and
                        // SQLite takes the bare pi.uuid from the row that holds the max. For
                        // example, rows (uuid 7, 2.5) and (uuid 9, 4.0) give uuid 9 and value 4.
                        using (SQLiteCommand command = new SQLiteCommand("select pi.uuid, max(" + column + ") from " + filesel + " as pi left join fleetstats as pr on pi.uuid=pr.uuid where fleetname=@fleetname", conn))
                        {
                            command.Parameters.AddWithValue("@fleetname", list[k]);
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                // If no row matches the fleet, max is NULL and the loop stops at
                                // once, so row[1] and row[2] stay DBNull. Otherwise the single row
                                // is read once and the next Read returns false.
                                while (reader.Read() && !reader.IsDBNull(1))
                                {
                                    row[1] = Convert.ToString(reader.GetInt32(0));
                                    row[2] = Convert.ToString(reader.GetDouble(1));
                                }
                            }
                        }
                        // Same query shape with min; continuing the example, it gives uuid 7 and
                        // value 2.5, so the finished row is "tmp3", "9", "4", "7", "2.5", fleet
                        // name.
                        using (SQLiteCommand command2 = new SQLiteCommand("select pi.uuid, min(" + column + ") from " + filesel + " as pi left join fleetstats as pr on pi.uuid=pr.uuid  where fleetname=@fleetname", conn))
                        {
                            command2.Parameters.AddWithValue("@fleetname", list[k]);
                            using (SQLiteDataReader reader2 = command2.ExecuteReader())
                            {
                                while (reader2.Read() && !reader2.IsDBNull(1))
                                {
                                    row[3] = Convert.ToString(reader2.GetInt32(0));
                                    row[4] = Convert.ToString(reader2.GetDouble(1));
                                }
                            }
                        }
                        // The fleet name fills the last column, so each group of 30 rows can be
                        // told apart after all fleets share one table.
                        row[5] = list[k];
                        table.Rows.Add(row);
                    }
                    // progressCallback receives the zero-based index of the fleet just finished,
                    // once per fleet and not per column.
                    this.progressCallback(k);
                    // Only after the fleet at index 87 does the thread pause for one second; for
                    // every other index the loop goes straight on.
                    if (k == 87)
                    {
                        Thread.Sleep(1000);
                    }
                    // Processes pending window messages so the form can repaint and respond while
                    // this loop runs on its thread.
                    Application.DoEvents();
                }
                // Writes the gathered rows into the fleetstats database, replacing everything in
                // MinMax_ plus filesel; the write opens its own connection while conn is still
                // open.
                this.loadMinMax(table, filename, "MinMax_" + filesel);
            }
        }

        /// <summary>
        /// Same as createMinMaxList_002 but over columns tmp1 to tmp40, so each fleet adds 40 rows;
        /// for example, 3 fleets give 120. The results are stored through loadMinMaxR.
        /// </summary>
        public void createMinMaxRawList_002(string filesel)
        {
            string filename = "fleetstats";
            DataTable dataSet = this.GetDataSet(filename, "select fleetname from fleetstats");
            List<string> list = new List<string>();
            foreach (DataRow row in dataSet.Rows)
            {
                list.Add((string)row[0]);
            }
            DataTable table = new DataTable();
            for (int j = 0; j <= 5; j++)
            {
                table.Columns.Add();
            }
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;"))
            {
                conn.Open();
                for (int k = 0; k < list.Count; k++)
                {
                    // i runs from 0 to 39, giving column names tmp1 through tmp40.
                    for (int i = 0; i <= 39; i++)
                    {
                        string column = "tmp" + (i + 1).ToString();
                        DataRow row = table.NewRow();
                        row[0] = column;
                        using (SQLiteCommand command = new SQLiteCommand("select pi.uuid, max(" + column + ") from " + filesel + " as pi left join fleetstats as pr on pi.uuid=pr.uuid where fleetname=@fleetname", conn))
                        {
                            command.Parameters.AddWithValue("@fleetname", list[k]);
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read() && !reader.IsDBNull(1))
                                {
                                    row[1] = Convert.ToString(reader.GetInt32(0));
                                    row[2] = Convert.ToString(reader.GetDouble(1));
                                }
                            }
                        }
                        using (SQLiteCommand command2 = new SQLiteCommand("select pi.uuid, min(" + column + ") from " + filesel + " as pi left join fleetstats as pr on pi.uuid=pr.uuid  where fleetname=@fleetname", conn))
                        {
                            command2.Parameters.AddWithValue("@fleetname", list[k]);
                            using (SQLiteDataReader reader2 = command2.ExecuteReader())
                            {
                                while (reader2.Read() && !reader2.IsDBNull(1))
                                {
                                    row[3] = Convert.ToString(reader2.GetInt32(0));
                                    row[4] = Convert.ToString(reader2.GetDouble(1));
                                }
                            }
                        }
                        row[5] = list[k];
                        table.Rows.Add(row);
                    }
                    // Progress is reported once per fleet with its zero-based index, followed by
                    // the same one-second pause at index 87 and message pumping as in
                    // createMinMaxList_002.
                    this.progressCallback(k);
                    if (k == 87)
                    {
                        Thread.Sleep(1000);
                    }
                    Application.DoEvents();
                }
                // Replaces the contents of MinMax_ plus filesel in the fleetstats database with
                // the 40-column results.
                this.loadMinMaxR(table, filename, "MinMax_" + filesel);
            }
        }
    }
}
