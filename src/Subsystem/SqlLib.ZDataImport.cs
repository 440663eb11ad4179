/*
 * Both methods replace the whole contents of one SQLite table with the rows of a DataTable,
 * working on a database file whose path is Globals.dbPath followed by the given filename. Each
 * opens its own connection and starts one transaction. Inside it, each deletes every existing row,
 * runs one parameterized INSERT OR IGNORE per DataRow with values bound by column position, and
 * then commits. insertLORZ takes its rows from GetDataSet with a select on Data_ plus filesel and
 * writes 36 columns into a table the caller names, while insertZdata2 copies a caller's DataTable
 * and writes 31 columns into Data_ plus fileSel. Any failure rolls the transaction back and is
 * rethrown to the caller, and the connection is closed either way.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace Subsystem
{
    public partial class SqlLib
    {
        /// <summary>
        /// 写入LORZ表
        /// </summary>
        public void insertLORZ(string filename, string table, string filesel)
        {
            // Source rows are read before this method opens its connection and outside the try
            // block, so if this query fails nothing has been deleted yet. For filesel "A" the
            // query text is "select * from Data_A". Every column is later read by index, so the
            // result must hold at least 36 columns, in exactly the order of the INSERT list below.
            DataTable table1 = GetDataSet("TEMPZDATARXTXTB", "select * from Data_" + filesel);
            //sql执行语句，创建一个数据库连接对象
            SQLiteConnection sqliteconnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename);
            //创建命令对象
            SQLiteCommand sqlitecommand = new SQLiteCommand(sqliteconnection);
            // The try is here for its finally: the catch only rethrows, and the finally closes the
            // connection whether the import commits or fails.
            try
            {
                //连接数据库（桥梁）
                sqliteconnection.Open();
                //开启事务
                using (SQLiteTransaction sqlitetransaction = sqliteconnection.BeginTransaction())
                {
                    #region 定义参数

                    // Thirty-six parameters are created once and stay attached to the command for
                    // the whole loop. Each pass only overwrites their Value, so the same objects
                    // carry one row after another.
                    SQLiteParameter PN = sqlitecommand.CreateParameter();
                    SQLiteParameter CYCLE_ID = sqlitecommand.CreateParameter();
                    SQLiteParameter DUTYCYCLE = sqlitecommand.CreateParameter();
                    SQLiteParameter ENGINESPEED = sqlitecommand.CreateParameter();
                    SQLiteParameter STATERATE = sqlitecommand.CreateParameter();
                    SQLiteParameter UPPERSTATERATE = sqlitecommand.CreateParameter();
                    SQLiteParameter DATE_Y = sqlitecommand.CreateParameter();
                    SQLiteParameter DATE_M = sqlitecommand.CreateParameter();
                    SQLiteParameter DATE_D = sqlitecommand.CreateParameter();
                    SQLiteParameter HOUR = sqlitecommand.CreateParameter();
                    SQLiteParameter MIN = sqlitecommand.CreateParameter();
                    SQLiteParameter SEC = sqlitecommand.CreateParameter();
                    SQLiteParameter timestamp_global = sqlitecommand.CreateParameter();
                    SQLiteParameter timestamp_ECU = sqlitecommand.CreateParameter();
                    SQLiteParameter SPEED = sqlitecommand.CreateParameter();
                    SQLiteParameter MILEAGE = sqlitecommand.CreateParameter();
                    SQLiteParameter LATITUDE = sqlitecommand.CreateParameter();
                    SQLiteParameter LONGITUDE = sqlitecommand.CreateParameter();
                    SQLiteParameter HEIGHT = sqlitecommand.CreateParameter();
                    SQLiteParameter TOTALNOX = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER3 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER5 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER7 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER9 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER11 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER13 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER15 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF18 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF53 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF57 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF61 = sqlitecommand.CreateParameter();
                    SQLiteParameter ENGINE_ENVIRONMENT = sqlitecommand.CreateParameter();
                    SQLiteParameter NOX_ENVIRONMENT = sqlitecommand.CreateParameter();
                    SQLiteParameter ENGINE_LOAD = sqlitecommand.CreateParameter();
                    SQLiteParameter AIRFUELRATIO = sqlitecommand.CreateParameter();

                    // Each name must match a placeholder in the INSERT text exactly, because
                    // values are bound by name and not by the order in which the parameters were
                    // added.
                    PN.ParameterName = "@PN";
                    CYCLE_ID.ParameterName = "@CYCLE_ID";
                    DUTYCYCLE.ParameterName = "@DUTYCYCLE";
                    ENGINESPEED.ParameterName = "@ENGINESPEED";
                    STATERATE.ParameterName = "@STATERATE";
                    UPPERSTATERATE.ParameterName = "@UPPERSTATERATE";
                    DATE_Y.ParameterName = "@DATE_Y";
                    DATE_M.ParameterName = "@DATE_M";
                    DATE_D.ParameterName = "@DATE_D";
                    HOUR.ParameterName = "@HOUR";
                    MIN.ParameterName = "@MIN";
                    SEC.ParameterName = "@SEC";
                    timestamp_global.ParameterName = "@timestamp_global";
                    timestamp_ECU.ParameterName = "@timestamp_ECU";
                    SPEED.ParameterName = "@SPEED";
                    MILEAGE.ParameterName = "@MILEAGE";
                    LATITUDE.ParameterName = "@LATITUDE";
                    LONGITUDE.ParameterName = "@LONGITUDE";
                    HEIGHT.ParameterName = "@HEIGHT";
                    TOTALNOX.ParameterName = "@TOTALNOX";
                    DOSER.ParameterName = "@DOSER";
                    DOSER3.ParameterName = "@DOSER3";
                    DOSER5.ParameterName = "@DOSER5";
                    DOSER7.ParameterName = "@DOSER7";
                    DOSER9.ParameterName = "@DOSER9";
                    DOSER11.ParameterName = "@DOSER11";
                    DOSER13.ParameterName = "@DOSER13";
                    DOSER15.ParameterName = "@DOSER15";
                    DPF18.ParameterName = "@DPF18";
                    DPF53.ParameterName = "@DPF53";
                    DPF57.ParameterName = "@DPF57";
                    DPF61.ParameterName = "@DPF61";
                    ENGINE_ENVIRONMENT.ParameterName = "@ENGINE_ENVIRONMENT";
                    NOX_ENVIRONMENT.ParameterName = "@NOX_ENVIRONMENT";
                    ENGINE_LOAD.ParameterName = "@ENGINE_LOAD";
                    AIRFUELRATIO.ParameterName = "@AIRFUELRATIO";

                    // The parameters are attached once, before any statement runs, so the per-row
                    // loop only has to set values and execute.
                    sqlitecommand.Parameters.Add(PN);
                    sqlitecommand.Parameters.Add(CYCLE_ID);
                    sqlitecommand.Parameters.Add(DUTYCYCLE);
                    sqlitecommand.Parameters.Add(ENGINESPEED);
                    sqlitecommand.Parameters.Add(STATERATE);
                    sqlitecommand.Parameters.Add(UPPERSTATERATE);
                    sqlitecommand.Parameters.Add(DATE_Y);
                    sqlitecommand.Parameters.Add(DATE_M);
                    sqlitecommand.Parameters.Add(DATE_D);
                    sqlitecommand.Parameters.Add(HOUR);
                    sqlitecommand.Parameters.Add(MIN);
                    sqlitecommand.Parameters.Add(SEC);
                    sqlitecommand.Parameters.Add(timestamp_global);
                    sqlitecommand.Parameters.Add(timestamp_ECU);
                    sqlitecommand.Parameters.Add(SPEED);
                    sqlitecommand.Parameters.Add(MILEAGE);
                    sqlitecommand.Parameters.Add(LATITUDE);
                    sqlitecommand.Parameters.Add(LONGITUDE);
                    sqlitecommand.Parameters.Add(HEIGHT);
                    sqlitecommand.Parameters.Add(TOTALNOX);
                    sqlitecommand.Parameters.Add(DOSER);
                    sqlitecommand.Parameters.Add(DOSER3);
                    sqlitecommand.Parameters.Add(DOSER5);
                    sqlitecommand.Parameters.Add(DOSER7);
                    sqlitecommand.Parameters.Add(DOSER9);
                    sqlitecommand.Parameters.Add(DOSER11);
                    sqlitecommand.Parameters.Add(DOSER13);
                    sqlitecommand.Parameters.Add(DOSER15);
                    sqlitecommand.Parameters.Add(DPF18);
                    sqlitecommand.Parameters.Add(DPF53);
                    sqlitecommand.Parameters.Add(DPF57);
                    sqlitecommand.Parameters.Add(DPF61);
                    sqlitecommand.Parameters.Add(ENGINE_ENVIRONMENT);
                    sqlitecommand.Parameters.Add(NOX_ENVIRONMENT);
                    sqlitecommand.Parameters.Add(ENGINE_LOAD);
                    sqlitecommand.Parameters.Add(AIRFUELRATIO);

                    #endregion
                    //只执行一次数据库操作就可以删除全部数据
                    sqlitecommand.CommandText = "DELETE FROM " + table + ";";
                    // The delete runs inside the same transaction as the inserts, so the old rows
                    // are not lost until Commit, and a rollback after a failed insert restores
                    // them. When table1 has no rows, the delete still commits and the target table
                    // ends up empty. The table name is joined into the text because SQL
                    // identifiers cannot be passed as parameters.
                    sqlitecommand.ExecuteNonQuery();

                    //忽略主键约束，防止主键重复引起报错
                    foreach (DataRow dr in table1.Rows)
                    {
                        // OR IGNORE makes SQLite skip any row that would break a primary-key or
                        // unique constraint, without raising an error. When two source rows share
                        // a key, only the first one inserted survives, so fewer rows can be
                        // written than table1.Rows.Count. The same text is reassigned on every
                        // pass, and the command keeps its attached parameters.
                        sqlitecommand.CommandText = "INSERT OR IGNORE INTO " + table + "(PN,CYCLE_ID,DUTYCYCLE,ENGINESPEED,STATERATE,UPPERSTATERATE,DATE_Y,DATE_M,DATE_D,HOUR,MIN,SEC,timestamp_global,timestamp_ECU,SPEED,MILEAGE,LATITUDE,LONGITUDE,HEIGHT,TOTALNOX,DOSER,DOSER3,DOSER5,DOSER7,DOSER9,DOSER11,DOSER13,DOSER15,DPF18,DPF53,DPF57,DPF61,ENGINE_ENVIRONMENT,NOX_ENVIRONMENT,ENGINE_LOAD,AIRFUELRATIO) values(@PN,@CYCLE_ID,@DUTYCYCLE,@ENGINESPEED,@STATERATE,@UPPERSTATERATE,@DATE_Y,@DATE_M,@DATE_D,@HOUR,@MIN,@SEC,@timestamp_global,@timestamp_ECU,@SPEED,@MILEAGE,@LATITUDE,@LONGITUDE,@HEIGHT,@TOTALNOX,@DOSER,@DOSER3,@DOSER5,@DOSER7,@DOSER9,@DOSER11,@DOSER13,@DOSER15,@DPF18,@DPF53,@DPF57,@DPF61,@ENGINE_ENVIRONMENT,@NOX_ENVIRONMENT,@ENGINE_LOAD,@AIRFUELRATIO)";
                        // Values are copied by position, not by column name: dr[0] goes to PN and
                        // dr[35] to AIRFUELRATIO. A row with fewer than 36 columns throws at the
                        // first missing index, and the whole import rolls back. Extra trailing
                        // columns are never read, and DBNull values are handed to the parameter as
                        // they are.
                        PN.Value = dr[0];
                        CYCLE_ID.Value = dr[1];
                        DUTYCYCLE.Value = dr[2];
                        ENGINESPEED.Value = dr[3];
                        STATERATE.Value = dr[4];
                        UPPERSTATERATE.Value = dr[5];
                        DATE_Y.Value = dr[6];
                        DATE_M.Value = dr[7];
                        DATE_D.Value = dr[8];
                        HOUR.Value = dr[9];
                        MIN.Value = dr[10];
                        SEC.Value = dr[11];
                        timestamp_global.Value = dr[12];
                        timestamp_ECU.Value = dr[13];
                        SPEED.Value = dr[14];
                        MILEAGE.Value = dr[15];
                        LATITUDE.Value = dr[16];
                        LONGITUDE.Value = dr[17];
                        HEIGHT.Value = dr[18];
                        TOTALNOX.Value = dr[19];
                        DOSER.Value = dr[20];
                        DOSER3.Value = dr[21];
                        DOSER5.Value = dr[22];
                        DOSER7.Value = dr[23];
                        DOSER9.Value = dr[24];
                        DOSER11.Value = dr[25];
                        DOSER13.Value = dr[26];
                        DOSER15.Value = dr[27];
                        DPF18.Value = dr[28];
                        DPF53.Value = dr[29];
                        DPF57.Value = dr[30];
                        DPF61.Value = dr[31];
                        ENGINE_ENVIRONMENT.Value = dr[32];
                        NOX_ENVIRONMENT.Value = dr[33];
                        ENGINE_LOAD.Value = dr[34];
                        AIRFUELRATIO.Value = dr[35];
                        // Runs one insert per DataRow inside the open transaction, so the file
                        // ends up with either all of these rows or none of them.
                        sqlitecommand.ExecuteNonQuery();
                    }
                    // Commit is the only point where the delete and the inserts become permanent.
                    // Leaving the using block without it, for example through an exception,
                    // disposes the transaction uncommitted and rolls everything back.
                    sqlitetransaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // A bare throw passes the original exception and its stack trace on to the caller
                // unchanged; the variable ex is never read.
                throw;
            }
            finally
            {
                // Runs on success and on failure, after the transaction has been committed or
                // rolled back, so this method does not leave its connection to the database file
                // open.
                sqliteconnection.Close();
            }

        }

        /// <summary>
        /// 写入zdata表2
        /// </summary>
        public void insertZdata2(DataTable tableName, string filename, string fileSel)
        {
            // Copy duplicates both the schema and the rows, so the loop walks a snapshot that does
            // not change if the caller edits its own DataTable in the meantime. Despite its name,
            // tableName is that DataTable, and the target table comes from fileSel instead.
            DataTable table1 = tableName.Copy();
            //sql执行语句，创建一个数据库连接对象
            SQLiteConnection sqliteconnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename);
            //创建命令对象
            SQLiteCommand sqlitecommand = new SQLiteCommand(sqliteconnection);
            // As in insertLORZ, the try is here for its finally, which closes the connection, and
            // errors reach the caller unchanged.
            try
            {
                //连接数据库（桥梁）
                sqliteconnection.Open();
                //开启事务
                using (SQLiteTransaction sqlitetransaction = sqliteconnection.BeginTransaction())
                {
                    #region 定义参数
                    // Thirty-one parameters are created: the same set as in insertLORZ without
                    // CYCLE_ID, DUTYCYCLE, ENGINESPEED, STATERATE and UPPERSTATERATE. The incoming
                    // rows therefore need PN followed directly by the date fields.
                    SQLiteParameter PN = sqlitecommand.CreateParameter();
                    SQLiteParameter DATE_Y = sqlitecommand.CreateParameter();
                    SQLiteParameter DATE_M = sqlitecommand.CreateParameter();
                    SQLiteParameter DATE_D = sqlitecommand.CreateParameter();
                    SQLiteParameter HOUR = sqlitecommand.CreateParameter();
                    SQLiteParameter MIN = sqlitecommand.CreateParameter();
                    SQLiteParameter SEC = sqlitecommand.CreateParameter();
                    SQLiteParameter timestamp_global = sqlitecommand.CreateParameter();
                    SQLiteParameter timestamp_ECU = sqlitecommand.CreateParameter();
                    SQLiteParameter SPEED = sqlitecommand.CreateParameter();
                    SQLiteParameter MILEAGE = sqlitecommand.CreateParameter();
                    SQLiteParameter LATITUDE = sqlitecommand.CreateParameter();
                    SQLiteParameter LONGITUDE = sqlitecommand.CreateParameter();
                    SQLiteParameter HEIGHT = sqlitecommand.CreateParameter();
                    SQLiteParameter TOTALNOX = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER3 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER5 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER7 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER9 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER11 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER13 = sqlitecommand.CreateParameter();
                    SQLiteParameter DOSER15 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF18 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF53 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF57 = sqlitecommand.CreateParameter();
                    SQLiteParameter DPF61 = sqlitecommand.CreateParameter();
                    SQLiteParameter ENGINE_ENVIRONMENT = sqlitecommand.CreateParameter();
                    SQLiteParameter NOX_ENVIRONMENT = sqlitecommand.CreateParameter();
                    SQLiteParameter ENGINE_LOAD = sqlitecommand.CreateParameter();
                    SQLiteParameter AIRFUELRATIO = sqlitecommand.CreateParameter();

                    // These names must match the placeholders in the INSERT text below, since
                    // binding is by name.
                    PN.ParameterName = "@PN";
                    DATE_Y.ParameterName = "@DATE_Y";
                    DATE_M.ParameterName = "@DATE_M";
                    DATE_D.ParameterName = "@DATE_D";
                    HOUR.ParameterName = "@HOUR";
                    MIN.ParameterName = "@MIN";
                    SEC.ParameterName = "@SEC";
                    timestamp_global.ParameterName = "@timestamp_global";
                    timestamp_ECU.ParameterName = "@timestamp_ECU";
                    SPEED.ParameterName = "@SPEED";
                    MILEAGE.ParameterName = "@MILEAGE";
                    LATITUDE.ParameterName = "@LATITUDE";
                    LONGITUDE.ParameterName = "@LONGITUDE";
                    HEIGHT.ParameterName = "@HEIGHT";
                    TOTALNOX.ParameterName = "@TOTALNOX";
                    DOSER.ParameterName = "@DOSER";
                    DOSER3.ParameterName = "@DOSER3";
                    DOSER5.ParameterName = "@DOSER5";
                    DOSER7.ParameterName = "@DOSER7";
                    DOSER9.ParameterName = "@DOSER9";
                    DOSER11.ParameterName = "@DOSER11";
                    DOSER13.ParameterName = "@DOSER13";
                    DOSER15.ParameterName = "@DOSER15";
                    DPF18.ParameterName = "@DPF18";
                    DPF53.ParameterName = "@DPF53";
                    DPF57.ParameterName = "@DPF57";
                    DPF61.ParameterName = "@DPF61";
                    ENGINE_ENVIRONMENT.ParameterName = "@ENGINE_ENVIRONMENT";
                    NOX_ENVIRONMENT.ParameterName = "@NOX_ENVIRONMENT";
                    ENGINE_LOAD.ParameterName = "@ENGINE_LOAD";
                    AIRFUELRATIO.ParameterName = "@AIRFUELRATIO";

                    // Attached once here, so each loop pass only sets Value on the same parameter
                    // objects and executes.
                    sqlitecommand.Parameters.Add(PN);
                    sqlitecommand.Parameters.Add(DATE_Y);
                    sqlitecommand.Parameters.Add(DATE_M);
                    sqlitecommand.Parameters.Add(DATE_D);
                    sqlitecommand.Parameters.Add(HOUR);
                    sqlitecommand.Parameters.Add(MIN);
                    sqlitecommand.Parameters.Add(SEC);
                    sqlitecommand.Parameters.Add(timestamp_global);
                    sqlitecommand.Parameters.Add(timestamp_ECU);
                    sqlitecommand.Parameters.Add(SPEED);
                    sqlitecommand.Parameters.Add(MILEAGE);
                    sqlitecommand.Parameters.Add(LATITUDE);
                    sqlitecommand.Parameters.Add(LONGITUDE);
                    sqlitecommand.Parameters.Add(HEIGHT);
                    sqlitecommand.Parameters.Add(TOTALNOX);
                    sqlitecommand.Parameters.Add(DOSER);
                    sqlitecommand.Parameters.Add(DOSER3);
                    sqlitecommand.Parameters.Add(DOSER5);
                    sqlitecommand.Parameters.Add(DOSER7);
                    sqlitecommand.Parameters.Add(DOSER9);
                    sqlitecommand.Parameters.Add(DOSER11);
                    sqlitecommand.Parameters.Add(DOSER13);
                    sqlitecommand.Parameters.Add(DOSER15);
                    sqlitecommand.Parameters.Add(DPF18);
                    sqlitecommand.Parameters.Add(DPF53);
                    sqlitecommand.Parameters.Add(DPF57);
                    sqlitecommand.Parameters.Add(DPF61);
                    sqlitecommand.Parameters.Add(ENGINE_ENVIRONMENT);
                    sqlitecommand.Parameters.Add(NOX_ENVIRONMENT);
                    sqlitecommand.Parameters.Add(ENGINE_LOAD);
                    sqlitecommand.Parameters.Add(AIRFUELRATIO);
                    #endregion

                    // The target is Data_ plus fileSel, so a fileSel of "A" clears Data_A. The
                    // delete is undone if the transaction rolls back, and it leaves the table
                    // empty if the input DataTable has no rows.
                    sqlitecommand.CommandText = "DELETE FROM Data_" + fileSel + ";";
                    sqlitecommand.ExecuteNonQuery();

                    foreach (DataRow dr in table1.Rows)
                    {
                        // Any column of the target table missing from this list is left to its
                        // default from the table definition. As in insertLORZ, OR IGNORE silently
                        // drops rows whose key is already present, keeping the first one inserted.
                        sqlitecommand.CommandText = "INSERT OR IGNORE INTO Data_" + fileSel + "(PN,DATE_Y,DATE_M,DATE_D,HOUR,MIN,SEC,timestamp_global,timestamp_ECU,SPEED,MILEAGE,LATITUDE,LONGITUDE,HEIGHT,TOTALNOX,DOSER,DOSER3,DOSER5,DOSER7,DOSER9,DOSER11,DOSER13,DOSER15,DPF18,DPF53,DPF57,DPF61,ENGINE_ENVIRONMENT,NOX_ENVIRONMENT,ENGINE_LOAD,AIRFUELRATIO) values(@PN,@DATE_Y,@DATE_M,@DATE_D,@HOUR,@MIN,@SEC,@timestamp_global,@timestamp_ECU,@SPEED,@MILEAGE,@LATITUDE,@LONGITUDE,@HEIGHT,@TOTALNOX,@DOSER,@DOSER3,@DOSER5,@DOSER7,@DOSER9,@DOSER11,@DOSER13,@DOSER15,@DPF18,@DPF53,@DPF57,@DPF61,@ENGINE_ENVIRONMENT,@NOX_ENVIRONMENT,@ENGINE_LOAD,@AIRFUELRATIO)";
                        // Values are mapped by position from dr[0] to PN through dr[30] to
                        // AIRFUELRATIO. Here DATE_Y is at index 1, while insertLORZ reads DATE_Y
                        // from index 6, so the two methods expect differently shaped rows. A row
                        // with fewer than 31 columns throws, and the import rolls back.
                        PN.Value = dr[0];
                        DATE_Y.Value = dr[1];
                        DATE_M.Value = dr[2];
                        DATE_D.Value = dr[3];
                        HOUR.Value = dr[4];
                        MIN.Value = dr[5];
                        SEC.Value = dr[6];
                        timestamp_global.Value = dr[7];
                        timestamp_ECU.Value = dr[8];
                        SPEED.Value = dr[9];
                        MILEAGE.Value = dr[10];
                        LATITUDE.Value = dr[11];
                        LONGITUDE.Value = dr[12];
                        HEIGHT.Value = dr[13];
                        TOTALNOX.Value = dr[14];
                        DOSER.Value = dr[15];
                        DOSER3.Value = dr[16];
                        DOSER5.Value = dr[17];
                        DOSER7.Value = dr[18];
                        DOSER9.Value = dr[19];
                        DOSER11.Value = dr[20];
                        DOSER13.Value = dr[21];
                        DOSER15.Value = dr[22];
                        DPF18.Value = dr[23];
                        DPF53.Value = dr[24];
                        DPF57.Value = dr[25];
                        DPF61.Value = dr[26];
                        ENGINE_ENVIRONMENT.Value = dr[27];
                        NOX_ENVIRONMENT.Value = dr[28];
                        ENGINE_LOAD.Value = dr[29];
                        AIRFUELRATIO.Value = dr[30];
                        // Runs one insert per DataRow within the open transaction, so nothing
                        // reaches the file until Commit succeeds.
                        sqlitecommand.ExecuteNonQuery();
                    }
                    // Makes the delete and all inserts permanent together. Without this call,
                    // disposing the transaction at the end of the using block rolls them back.
                    sqlitetransaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Rethrows the original exception with its stack trace after the using block has
                // already rolled back.
                throw;
            }
            finally
            {
                // Closes the connection on both paths, after commit or rollback has finished.
                sqliteconnection.Close();
            }
        }
    }
}
