/*
 * SQLite helpers on a partial class that read from and rewrite tables in database files under
 * Globals.dbPath. Each method builds its own connection string from that path and a
 * caller-supplied file name, opens a connection, and closes it before returning. GetDataSet and
 * GetSqlList fill a DataTable from arbitrary SQL, and ExecuteScalar reduces a query to one string.
 * The three writer methods share one pattern: snapshot the caller's table, create the parameters
 * once, then drop and recreate the target table. Inside one transaction they then rebind the
 * parameters for each row by column position, insert, and commit. Callers must therefore pass rows
 * whose column order matches the insert column list.
 */
using System;
using System.Data.SQLite;
using System.Windows;



using System.Timers;

using System.ServiceModel;

using System.Data;


namespace Subsystem
{
    public partial class SqlLib
    {
        /// <summary>
        /// Runs any SQL text and returns the result set as a DataTable whose columns take their
        /// names from the query. An empty result gives a table with columns but no rows.
        /// </summary>
        public DataTable GetDataSet(string filename, string sql)
        {
            

            // The file name is appended with no separator, so if dbPath names a folder it must
            // already end in a separator. FailIfMissing=false makes a missing file open as a new
            // empty database, so a bad name surfaces as a missing-table error from the query
            // rather than a file error. With Pooling=true, Close hands the connection back to the
            // pool instead of tearing it down.
            string path = "Data Source=" + Globals.dbPath + filename+ ";Pooling=true;FailIfMissing=false;";

            SQLiteConnection conn = new SQLiteConnection(path);
            try
            {
                conn.Open();

                DataTable dt = new DataTable();
                // The adapter is given an already open connection, so it leaves that connection
                // open after Fill and the explicit Close below is what releases it.
                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn);
                da.Fill(dt);

                conn.Close();

                return dt;

            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }

        /// <summary>
        /// Replaces the whole FFTSTKSEL table with the first three columns of every row in the
        /// given table. Columns past index 2 are ignored. A row with fewer than three columns
        /// throws an IndexOutOfRangeException and rolls the whole write back.
        /// </summary>
        public void insertFFTSel_001(DataTable tableName, string filename)
        {
            // Copy takes a snapshot, so the loop below iterates its own rows and never the
            // caller's live table.
            DataTable dt = tableName.Copy();
            string path = "Data Source=" + Globals.dbPath + filename + ";Pooling=true;FailIfMissing=false;";

            SQLiteConnection conn = new SQLiteConnection(path);

            SQLiteCommand cmd = new SQLiteCommand(conn);




            try
            {
                conn.Open();

                // Everything from the DROP to the last INSERT is one unit. If any step throws
                // before Commit, disposing the transaction rolls it back, and because SQLite DDL
                // is transactional the old FFTSTKSEL survives intact.
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    // The parameters are created and attached once, and only their Value changes
                    // per row, so the command keeps the same parameter set for every insert.
                    SQLiteParameter tic = cmd.CreateParameter();
                    SQLiteParameter desc = cmd.CreateParameter();
                    SQLiteParameter sel = cmd.CreateParameter();

                    tic.ParameterName = "@Ticker";
                    desc.ParameterName = "@Description";
                    sel.ParameterName = "@Selected";


                    cmd.Parameters.Add(tic);
                    cmd.Parameters.Add(desc);
                    cmd.Parameters.Add(sel);

                    // Two statements run in one command text. The columns are declared without
                    // types, so SQLite gives them no affinity and stores each value with whatever
                    // type it was bound as.
                    cmd.CommandText = "DROP TABLE IF EXISTS FFTSTKSEL; CREATE TABLE FFTSTKSEL (Ticker,Description,Selected)";
                    cmd.ExecuteNonQuery();
                    foreach (DataRow rw in dt.Rows)
                    {

                        cmd.CommandText = "INSERT INTO FFTSTKSEL (Ticker,Description,Selected) VALUES(@Ticker,@Description,@Selected)";

                        // Values are taken by position, not column name: column 0 goes to Ticker,
                        // 1 to Description, 2 to Selected. A DBNull cell is stored as SQL NULL.
                        tic.Value = rw[0];
                        desc.Value = rw[1];
                        sel.Value = rw[2];

                        cmd.ExecuteNonQuery();
                    }

                    // Only this commit makes the new table and its rows visible to other
                    // connections.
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
        /// Same replace-the-table pattern as insertFFTSel_001, targeting MULTIOPT with 31 columns.
        /// Each row therefore needs at least 31 columns, indices 0 to 30, in the same order as the
        /// column list in the CREATE statement.
        /// </summary>
        public void insertZdata_001(DataTable tableName, string filename)
        {
            // create a new private data table.
            DataTable dt = tableName.Copy();
            string path = "Data Source=" + Globals.dbPath + filename + ";Pooling=true;FailIfMissing=false;";

            SQLiteConnection conn = new SQLiteConnection(path);

            SQLiteCommand cmd = new SQLiteCommand(conn);


            try
            {
                conn.Open();

                // A single transaction wraps the DROP, CREATE and every INSERT. A failure on any
                // row rolls back to the previous MULTIOPT, and the per-row inserts avoid a
                // separate commit each.
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    // The first seven parameters map to the leading fields, and dv1 to dv24 cover
                    // the remaining 24 columns in table order.
                    SQLiteParameter tdate = cmd.CreateParameter();
                    SQLiteParameter tic = cmd.CreateParameter();
                    SQLiteParameter desc = cmd.CreateParameter();
                    SQLiteParameter fld = cmd.CreateParameter();
                    SQLiteParameter mae = cmd.CreateParameter();
                    SQLiteParameter mfe = cmd.CreateParameter();
                    SQLiteParameter std = cmd.CreateParameter();
                    SQLiteParameter dv1 = cmd.CreateParameter();
                    SQLiteParameter dv2 = cmd.CreateParameter();
                    SQLiteParameter dv3 = cmd.CreateParameter();
                    SQLiteParameter dv4 = cmd.CreateParameter();
                    SQLiteParameter dv5 = cmd.CreateParameter();
                    SQLiteParameter dv6 = cmd.CreateParameter();
                    SQLiteParameter dv7 = cmd.CreateParameter();
                    SQLiteParameter dv8 = cmd.CreateParameter();
                    SQLiteParameter dv9 = cmd.CreateParameter();
                    SQLiteParameter dv10 = cmd.CreateParameter();
                    SQLiteParameter dv11 = cmd.CreateParameter();
                    SQLiteParameter dv12 = cmd.CreateParameter();
                    SQLiteParameter dv13 = cmd.CreateParameter();
                    SQLiteParameter dv14 = cmd.CreateParameter();
                    SQLiteParameter dv15 = cmd.CreateParameter();
                    SQLiteParameter dv16 = cmd.CreateParameter();
                    SQLiteParameter dv17 = cmd.CreateParameter();
                    SQLiteParameter dv18 = cmd.CreateParameter();
                    SQLiteParameter dv19 = cmd.CreateParameter();
                    SQLiteParameter dv20 = cmd.CreateParameter();
                    SQLiteParameter dv21 = cmd.CreateParameter();
                    SQLiteParameter dv22 = cmd.CreateParameter();
                    SQLiteParameter dv23 = cmd.CreateParameter();
                    SQLiteParameter dv24 = cmd.CreateParameter();

                    tdate.ParameterName = "@Tdate";
                    tic.ParameterName = "@Ticker";
                    desc.ParameterName = "@Description";
                    fld.ParameterName = "@seldate";
                    mae.ParameterName = "@MAE";
                    mfe.ParameterName = "@MFE";
                    std.ParameterName = "@STD";
                    dv1.ParameterName = "@kd_highclose";
                    dv2.ParameterName = "@kd_hlhighlow";
                    dv3.ParameterName = "@kd_r1";
                    dv4.ParameterName = "@kd_r2";
                    dv5.ParameterName = "@S1";
                    dv6.ParameterName = "@S2";
                    dv7.ParameterName = "@Pivot";
                    dv8.ParameterName = "@YHigh";
                    dv9.ParameterName = "@YLow";
                    dv10.ParameterName = "@YClose";
                    dv11.ParameterName = "@opening";
                    dv12.ParameterName = "@high";
                    dv13.ParameterName = "@low";
                    dv14.ParameterName = "@prclo";
                    dv15.ParameterName = "@corradjprc";
                    dv16.ParameterName = "@Volume";
                    dv17.ParameterName = "@SMA20";
                    dv18.ParameterName = "@varianceP";
                    dv19.ParameterName = "@YOpen";
                    dv20.ParameterName = "@boll_upper";
                    dv21.ParameterName = "@boll_lower";
                    dv22.ParameterName = "@ma5";
                    dv23.ParameterName = "@ma10";
                    dv24.ParameterName = "@yopen5";


                    cmd.Parameters.Add(tdate);
                    cmd.Parameters.Add(tic);
                    cmd.Parameters.Add(desc);
                    cmd.Parameters.Add(fld);
                    cmd.Parameters.Add(mae);
                    cmd.Parameters.Add(mfe);
                    cmd.Parameters.Add(std);
                    cmd.Parameters.Add(dv1);
                    cmd.Parameters.Add(dv2);
                    cmd.Parameters.Add(dv3);
                    cmd.Parameters.Add(dv4);
                    cmd.Parameters.Add(dv5);
                    cmd.Parameters.Add(dv6);
                    cmd.Parameters.Add(dv7);
                    cmd.Parameters.Add(dv8);
                    cmd.Parameters.Add(dv9);
                    cmd.Parameters.Add(dv10);
                    cmd.Parameters.Add(dv11);
                    cmd.Parameters.Add(dv12);
                    cmd.Parameters.Add(dv13);
                    cmd.Parameters.Add(dv14);
                    cmd.Parameters.Add(dv15);
                    cmd.Parameters.Add(dv16);
                    cmd.Parameters.Add(dv17);
                    cmd.Parameters.Add(dv18);
                    cmd.Parameters.Add(dv19);
                    cmd.Parameters.Add(dv20);
                    cmd.Parameters.Add(dv21);
                    cmd.Parameters.Add(dv22);
                    cmd.Parameters.Add(dv23);
                    cmd.Parameters.Add(dv24);

                    // The column list here, the parameter names and the positional assignments in
                    // the loop must all stay in the same order. Adding a column means changing all
                    // three plus the row index used for each value.
                    cmd.CommandText = "DROP TABLE IF EXISTS MULTIOPT; CREATE TABLE MULTIOPT (Tdate,Ticker,Description,seldate,MAE,MFE,STD,kd_highclose,kd_hlhighlow,kd_r1,kd_r2,S1,S2,Pivot,YHigh,YLow,YClose,opening,high,low,prclo,corradjprc,Volume,SMA20,varianceP,YOpen,boll_upper,boll_lower,ma5,ma10,yopen5)";
                    cmd.ExecuteNonQuery();

                    foreach (DataRow rw in dt.Rows)
                    {

                        cmd.CommandText = "INSERT INTO MULTIOPT (Tdate,Ticker,Description,seldate,MAE,MFE,STD,kd_highclose,kd_hlhighlow,kd_r1,kd_r2,S1,S2,Pivot,YHigh,YLow,YClose,opening,high,low,prclo,corradjprc,Volume,SMA20,varianceP,YOpen,boll_upper,boll_lower,ma5,ma10,yopen5) VALUES(@Tdate,@Ticker,@Description,@seldate,@MAE,@MFE,@STD,@kd_highclose,@kd_hlhighlow,@kd_r1,@kd_r2,@S1,@S2,@Pivot,@YHigh,@YLow,@YClose,@opening,@high,@low,@prclo,@corradjprc,@Volume,@SMA20,@varianceP,@YOpen,@boll_upper,@boll_lower,@ma5,@ma10,@yopen5)";

                        // The positional mapping is fixed. The first seven cells fill Tdate
                        // through STD, and dvN then takes rw[N + 6]. For example, dv1 takes rw[7]
                        // into kd_highclose, and dv24 takes rw[30] into yopen5.
                        tdate.Value = rw[0];
                        tic.Value = rw[1];
                        desc.Value = rw[2];
                        fld.Value = rw[3];
                        mae.Value = rw[4];
                        mfe.Value = rw[5];
                        std.Value = rw[6];
                        dv1.Value = rw[7];
                        dv2.Value = rw[8];
                        dv3.Value = rw[9];
                        dv4.Value = rw[10];
                        dv5.Value = rw[11];
                        dv6.Value = rw[12];
                        dv7.Value = rw[13];
                        dv8.Value = rw[14];
                        dv9.Value = rw[15];
                        dv10.Value = rw[16];
                        dv11.Value = rw[17];
                        dv12.Value = rw[18];
                        dv13.Value = rw[19];
                        dv14.Value = rw[20];
                        dv15.Value = rw[21];
                        dv16.Value = rw[22];
                        dv17.Value = rw[23];
                        dv18.Value = rw[24];
                        dv19.Value = rw[25];
                        dv20.Value = rw[26];
                        dv21.Value = rw[27];
                        dv22.Value = rw[28];
                        dv23.Value = rw[29];
                        dv24.Value = rw[30];

                        cmd.ExecuteNonQuery();
                    }

                    // The commit publishes the rebuilt MULTIOPT with all rows at once.
                    transaction.Commit();
                }

                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }



        // values, if any, are bound in order to the ? marks of sql
        public string ExecuteScalar(string filename, string sql, params object[] values)
        {
            // Opens its own connection to the named file with the same connection-string options
            // as the other methods.
            string path = "Data Source=" + Globals.dbPath + filename + ";Pooling=true;FailIfMissing=false;";

            SQLiteConnection conn = new SQLiteConnection(path);

            conn.Open();
            SQLiteCommand cmd = new SQLiteCommand(conn);
            cmd.CommandText = sql;
            // With no extra arguments the params array is empty and no parameters are added, so
            // the SQL must then contain no ? marks.
            foreach (object value in values)
            {
                cmd.Parameters.Add(new SQLiteParameter { Value = value });
            }

            // ExecuteScalar yields the first column of the first row and ignores the rest. A count
            // query over five rows returns the object 5, which becomes "5" below.
            object retStr = cmd.ExecuteScalar();

            conn.Close();

            // Null means the query produced no rows. A SQL NULL comes back as DBNull, whose
            // ToString is also empty, so both cases reach the caller as "".
            if (retStr != null)
            {
                return retStr.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Gives the same result as GetDataSet, but builds the command explicitly and passes it to
        /// the adapter. Exceptions propagate directly without a catch block.
        /// </summary>
        public DataTable GetSqlList(string filename, string sql)
        {
            string path = "Data Source=" + Globals.dbPath + filename + ";Pooling=true;FailIfMissing=false;";

            SQLiteConnection conn = new SQLiteConnection(path);

            conn.Open();
            SQLiteCommand cmd = new SQLiteCommand(conn);
            cmd.CommandText = sql;

            DataTable dt = new DataTable();
            // The adapter takes the command, with its already open connection, as its select
            // command, and leaves that connection open after Fill.
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
            da.Fill(dt);

            conn.Close();

            return dt;
        }

        /// <summary>
        /// Replaces a table whose name is chosen by the caller through filesel with the first 21
        /// columns of each row. It uses the same snapshot, drop, create and
        /// insert-in-one-transaction pattern as the other writers.
        /// </summary>
        public void loadmetrics_001(DataTable tableName, string filename, string filesel)
        {
            // create a new private data table.
            DataTable dt = tableName.Copy();
            string path = "Data Source=" + Globals.dbPath + filename + ";Pooling=true;FailIfMissing=false;";

            SQLiteConnection conn = new SQLiteConnection(path);

            SQLiteCommand cmd = new SQLiteCommand(conn);

            // The name is wrapped in double quotes with any embedded quote doubled, so SQLite
            // reads it as one identifier. For example, Sel 1 becomes "Sel 1" and a"b becomes
            // "a""b", which allows spaces and quotes without ending the name early. A null filesel
            // is treated as empty text.
            string table = "\"" + (filesel ?? "").Replace("\"", "\"\"") + "\"";

            try
            {
                conn.Open();

                // The DROP, CREATE and all inserts commit or roll back together, so on failure the
                // previously stored table of that name is kept.
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    // Four leading parameters plus dv1 to dv17 give the 21 values per row. These
                    // are created once and rebound per row.
                    SQLiteParameter tdate = cmd.CreateParameter();
                    SQLiteParameter tic = cmd.CreateParameter();
                    SQLiteParameter desc = cmd.CreateParameter();
                    SQLiteParameter fld = cmd.CreateParameter();

                    SQLiteParameter dv1 = cmd.CreateParameter();
                    SQLiteParameter dv2 = cmd.CreateParameter();
                    SQLiteParameter dv3 = cmd.CreateParameter();
                    SQLiteParameter dv4 = cmd.CreateParameter();
                    SQLiteParameter dv5 = cmd.CreateParameter();
                    SQLiteParameter dv6 = cmd.CreateParameter();
                    SQLiteParameter dv7 = cmd.CreateParameter();
                    SQLiteParameter dv8 = cmd.CreateParameter();
                    SQLiteParameter dv9 = cmd.CreateParameter();
                    SQLiteParameter dv10 = cmd.CreateParameter();
                    SQLiteParameter dv11 = cmd.CreateParameter();
                    SQLiteParameter dv12 = cmd.CreateParameter();
                    SQLiteParameter dv13 = cmd.CreateParameter();
                    SQLiteParameter dv14 = cmd.CreateParameter();
                    SQLiteParameter dv15 = cmd.CreateParameter();
                    SQLiteParameter dv16 = cmd.CreateParameter();
                    SQLiteParameter dv17 = cmd.CreateParameter();

                    tdate.ParameterName = "@Tdate";
                    tic.ParameterName = "@Ticker";
                    desc.ParameterName = "@Description";
                    fld.ParameterName = "@seldate";

                    // dv1 to dv17 cover MAE through prclo, the first 17 of the metric columns that
                    // MULTIOPT also holds. This table stops at prclo and has no corradjprc or
                    // later columns.
                    dv1.ParameterName = "@MAE";
                    dv2.ParameterName = "@MFE";
                    dv3.ParameterName = "@STD";
                    dv4.ParameterName = "@kd_highclose";
                    dv5.ParameterName = "@kd_hlhighlow";
                    dv6.ParameterName = "@kd_r1";
                    dv7.ParameterName = "@kd_r2";
                    dv8.ParameterName = "@S1";
                    dv9.ParameterName = "@S2";
                    dv10.ParameterName = "@Pivot";
                    dv11.ParameterName = "@YHigh";
                    dv12.ParameterName = "@YLow";
                    dv13.ParameterName = "@YClose";
                    dv14.ParameterName = "@opening";
                    dv15.ParameterName = "@high";
                    dv16.ParameterName = "@low";
                    dv17.ParameterName = "@prclo";

                    cmd.Parameters.Add(tdate);
                    cmd.Parameters.Add(tic);
                    cmd.Parameters.Add(desc);
                    cmd.Parameters.Add(fld);
                    cmd.Parameters.Add(dv1);
                    cmd.Parameters.Add(dv2);
                    cmd.Parameters.Add(dv3);
                    cmd.Parameters.Add(dv4);
                    cmd.Parameters.Add(dv5);
                    cmd.Parameters.Add(dv6);
                    cmd.Parameters.Add(dv7);
                    cmd.Parameters.Add(dv8);
                    cmd.Parameters.Add(dv9);
                    cmd.Parameters.Add(dv10);
                    cmd.Parameters.Add(dv11);
                    cmd.Parameters.Add(dv12);
                    cmd.Parameters.Add(dv13);
                    cmd.Parameters.Add(dv14);
                    cmd.Parameters.Add(dv15);
                    cmd.Parameters.Add(dv16);
                    cmd.Parameters.Add(dv17);

                    // The quoted name is spliced into the SQL text because identifiers cannot be
                    // bound as parameters. The quoting above is what keeps the name a single
                    // identifier.
                    cmd.CommandText = "DROP TABLE IF EXISTS " + table + "; CREATE TABLE " + table + "(Tdate,Ticker,Description,seldate,MAE,MFE,STD,kd_highclose,kd_hlhighlow,kd_r1,kd_r2,S1,S2,Pivot,YHigh,YLow,YClose,opening,high,low,prclo)";
                    cmd.ExecuteNonQuery();

                    foreach (DataRow rw in dt.Rows)
                    {

                        // The insert targets the same quoted name as the CREATE, so both always
                        // refer to the same table.
                        cmd.CommandText = "INSERT INTO " + table + "(Tdate,Ticker,Description,seldate,MAE,MFE,STD,kd_highclose,kd_hlhighlow,kd_r1,kd_r2,S1,S2,Pivot,YHigh,YLow,YClose,opening,high,low,prclo) VALUES(@Tdate,@Ticker,@Description,@seldate,@MAE,@MFE,@STD,@kd_highclose,@kd_hlhighlow,@kd_r1,@kd_r2,@S1,@S2,@Pivot,@YHigh,@YLow,@YClose,@opening,@high,@low,@prclo)";

                        // The positional mapping is fixed. Cells 0 to 3 fill Tdate through
                        // seldate, and dvN takes rw[N + 3]. For example, dv1 takes rw[4] into MAE
                        // and dv17 takes rw[20] into prclo. A row with fewer than 21 columns
                        // throws and rolls the transaction back.
                        tdate.Value = rw[0];
                        tic.Value = rw[1];
                        desc.Value = rw[2];
                        fld.Value = rw[3];

                        dv1.Value = rw[4];
                        dv2.Value = rw[5];
                        dv3.Value = rw[6];
                        dv4.Value = rw[7];
                        dv5.Value = rw[8];
                        dv6.Value = rw[9];
                        dv7.Value = rw[10];
                        dv8.Value = rw[11];
                        dv9.Value = rw[12];
                        dv10.Value = rw[13];
                        dv11.Value = rw[14];
                        dv12.Value = rw[15];
                        dv13.Value = rw[16];
                        dv14.Value = rw[17];
                        dv15.Value = rw[18];
                        dv16.Value = rw[19];
                        dv17.Value = rw[20];

                        cmd.ExecuteNonQuery();
                    }

                    // The commit makes the rebuilt table and all its rows visible together.
                    transaction.Commit();
                }

                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
