/*
 * Replaces the contents of SQLite tables with the rows of an in-memory DataTable. Each insert
 * method builds a connection to the file formed by Globals.dbPath followed by a file name, opens
 * one transaction, deletes every existing row of the target table, inserts each row of a copy of
 * the input by column position through reusable named parameters, and then commits. All three
 * insert methods do nothing when Globals.onlinedemo is true. Columns are matched by index, not by
 * name, so the caller's column order must follow the order of the INSERT column list. A
 * directory-emptiness check and a progress event are also declared here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Reflection.Emit;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Transactions;

namespace Subsystem
{
    public partial class SqlLib
    {
        /// <summary>
        /// Signature for handlers of UpdateProgress; each handler receives a single integer
        /// progress value.
        /// </summary>
        public delegate void UpdateProgressDelegate(int progress);

        /// <summary>
        /// With no subscribers this event is null, so any code that raises it has to check for null
        /// first.
        /// </summary>
        public event UpdateProgressDelegate UpdateProgress;

        /// <summary>
        /// Returns true when the directory contains no files and no subdirectories. Any() stops at
        /// the first entry, so a large directory is not listed in full. A path that does not exist
        /// makes the enumeration throw instead of returning a value.
        /// </summary>
        public bool IsDirectoryEmpty(string path)
        {
            return !Directory.EnumerateFileSystemEntries(path).Any();
        }


        /// <summary>
        /// Rebuilds FFT_METRICS_SEL from tableName. Input columns 0, 1 and 2 go to H, Xt_data and
        /// Xt_date. The file name is appended directly to Globals.dbPath, so the database path is
        /// exactly the two strings joined.
        /// </summary>
        public void insertFFTSel(DataTable tableName, string filename)
        {

            // In demo mode the database is left untouched and the call returns at once.
            if (Globals.onlinedemo == true) { return; }
            // Iterating a copy means later changes to the caller's table cannot affect the rows
            // being written.
            DataTable table = tableName.Copy();

            // With foreign keys=true, SQLite enforces foreign key constraints on this connection.
            // An inserted row that breaks one makes ExecuteNonQuery throw, and the transaction is
            // then never committed.
            var cnn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";foreign keys=true");
            // One command object serves the delete and every insert; its parameters are attached
            // once and only their values change per row.
            var cmd = new SQLiteCommand(cnn);//create command object for insert


            try
            {

                cnn.Open();//open the connection before we use it
                // Wrapping the delete and all inserts in one transaction makes them atomic. If
                // anything throws before Commit, disposing the transaction rolls it back and the
                // old rows remain. It also spares SQLite a separate commit for every insert.
                using (SQLiteTransaction dbTrans = cnn.BeginTransaction())
                {
                    //create all parameters we'll need
                    SQLiteParameter par1 = cmd.CreateParameter();
                    // Parameter objects are reused for every row, so each one must be bound by
                    // name to its placeholder in the INSERT text below.
                    SQLiteParameter par2 = cmd.CreateParameter();
                    SQLiteParameter par3 = cmd.CreateParameter();

                    //give them names we can reference
                    par1.ParameterName = "@_freq";
                    par2.ParameterName = "@_data";
                    par3.ParameterName = "@_date";

                    // assure they are added to the command or they won't be inserted!
                    cmd.Parameters.Add(par1);
                    cmd.Parameters.Add(par2);
                    cmd.Parameters.Add(par3);


                    // Clearing first means the table ends up holding only this call's rows. An
                    // empty input table leaves it empty after commit.
                    cmd.CommandText = "delete from FFT_METRICS_SEL"; //empty table
                    cmd.ExecuteNonQuery();



                    foreach (DataRow dr in table.Rows)
                    {
                        // Each row writes dr[0] to H, dr[1] to Xt_data and dr[2] to Xt_date. A row
                        // with fewer than three columns makes the DataRow indexer throw, and the
                        // whole replacement then rolls back.
                        cmd.CommandText = "INSERT INTO FFT_METRICS_SEL(H,Xt_data,Xt_date)  VALUES(@_freq,@_data,@_date)";//insert into tablename column 

                        par1.Value = dr[0];
                        par2.Value = dr[1];
                        par3.Value = dr[2];


                        // Runs inside the open transaction, so nothing written here is visible to
                        // other connections until Commit.
                        cmd.ExecuteNonQuery();//loop through rows in the datatable

                    }

                    // Makes the delete and all inserts visible together; if this line is never
                    // reached, the using block's dispose rolls everything back.
                    dbTrans.Commit();
                }//using - closes the transaction 

            }
            catch (Exception ex)
            {
                // Rethrows the original exception with its stack trace; the finally block below
                // still runs.
                throw;
            }
            finally
            {
                // Closes the connection on both the success path and the failure path.
                cnn.Close();
            }
        }

        /// <summary>
        /// Rebuilds FFT_METRICS from tableName using 31 positional columns. The first five are
        /// IMP_ID, H, Xt_data, Xt_date and gap, followed by H0 through H25. Every input row needs
        /// at least 31 columns; any beyond index 30 are ignored.
        /// </summary>
        public void insertZdata(DataTable tableName, string filename)
        {
            // Demo mode skips all database work.
            if (Globals.onlinedemo == true) { return; }
            DataTable table = tableName.Copy();

            // Uses the same path rule and foreign key enforcement as insertFFTSel.
            var cnn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";foreign keys=true");
            var cmd = new SQLiteCommand(cnn);//create command object for insert


            try
            {

                cnn.Open();//open the connection before we use it
                // The delete and every insert share this transaction, so a failure on any row
                // leaves FFT_METRICS as it was.
                using (SQLiteTransaction dbTrans = cnn.BeginTransaction())
                {



                    //create all parameters we'll need
                    SQLiteParameter par1 = cmd.CreateParameter();
                    SQLiteParameter par2 = cmd.CreateParameter();
                    SQLiteParameter par3 = cmd.CreateParameter();
                    SQLiteParameter par4 = cmd.CreateParameter();
                    SQLiteParameter par5 = cmd.CreateParameter();
                    SQLiteParameter par6 = cmd.CreateParameter();
                    SQLiteParameter par7 = cmd.CreateParameter();
                    SQLiteParameter par8 = cmd.CreateParameter();
                    SQLiteParameter par9 = cmd.CreateParameter();
                    SQLiteParameter par10 = cmd.CreateParameter();
                    SQLiteParameter par11 = cmd.CreateParameter();
                    SQLiteParameter par12 = cmd.CreateParameter();
                    SQLiteParameter par13 = cmd.CreateParameter();
                    SQLiteParameter par14 = cmd.CreateParameter();
                    SQLiteParameter par15 = cmd.CreateParameter();
                    SQLiteParameter par16 = cmd.CreateParameter();
                    SQLiteParameter par17 = cmd.CreateParameter();
                    SQLiteParameter par18 = cmd.CreateParameter();
                    SQLiteParameter par19 = cmd.CreateParameter();
                    SQLiteParameter par20 = cmd.CreateParameter();
                    SQLiteParameter par21 = cmd.CreateParameter();
                    SQLiteParameter par22 = cmd.CreateParameter();
                    SQLiteParameter par23 = cmd.CreateParameter();
                    SQLiteParameter par24 = cmd.CreateParameter();
                    SQLiteParameter par25 = cmd.CreateParameter();
                    SQLiteParameter par26 = cmd.CreateParameter();
                    SQLiteParameter par27 = cmd.CreateParameter();
                    SQLiteParameter par28 = cmd.CreateParameter();
                    SQLiteParameter par29 = cmd.CreateParameter();
                    SQLiteParameter par30 = cmd.CreateParameter();
                    SQLiteParameter par31 = cmd.CreateParameter();


                    //give them names we can reference
                    par1.ParameterName = "@_imp_id";
                    par2.ParameterName = "@_freq";
                    par3.ParameterName = "@_data";
                    par4.ParameterName = "@_date";
                    par5.ParameterName = "@_gap";
                    par6.ParameterName = "@H0";
                    par7.ParameterName = "@H1";
                    par8.ParameterName = "@H2";
                    par9.ParameterName = "@H3";
                    par10.ParameterName = "@H4";
                    par11.ParameterName = "@H5";
                    par12.ParameterName = "@H6";
                    par13.ParameterName = "@H7";
                    par14.ParameterName = "@H8";
                    par15.ParameterName = "@H9";
                    par16.ParameterName = "@H10";
                    par17.ParameterName = "@H11";
                    par18.ParameterName = "@H12";
                    par19.ParameterName = "@H13";
                    par20.ParameterName = "@H14";
                    par21.ParameterName = "@H15";
                    par22.ParameterName = "@H16";
                    par23.ParameterName = "@H17";
                    par24.ParameterName = "@H18";
                    par25.ParameterName = "@H19";
                    par26.ParameterName = "@H20";
                    par27.ParameterName = "@H21";
                    par28.ParameterName = "@H22";
                    par29.ParameterName = "@H23";
                    par30.ParameterName = "@H24";
                    par31.ParameterName = "@H25";

                    // assure they are added to the command or they won't be inserted!
                    cmd.Parameters.Add(par1);
                    cmd.Parameters.Add(par2);
                    cmd.Parameters.Add(par3);
                    cmd.Parameters.Add(par4);
                    cmd.Parameters.Add(par5);
                    cmd.Parameters.Add(par6);
                    cmd.Parameters.Add(par7);
                    cmd.Parameters.Add(par8);
                    cmd.Parameters.Add(par9);
                    cmd.Parameters.Add(par10);
                    cmd.Parameters.Add(par11);
                    cmd.Parameters.Add(par12);
                    cmd.Parameters.Add(par13);
                    cmd.Parameters.Add(par14);
                    cmd.Parameters.Add(par15);
                    cmd.Parameters.Add(par16);
                    cmd.Parameters.Add(par17);
                    cmd.Parameters.Add(par18);
                    cmd.Parameters.Add(par19);
                    cmd.Parameters.Add(par20);
                    cmd.Parameters.Add(par21);
                    cmd.Parameters.Add(par22);
                    cmd.Parameters.Add(par23);
                    cmd.Parameters.Add(par24);
                    cmd.Parameters.Add(par25);
                    cmd.Parameters.Add(par26);
                    cmd.Parameters.Add(par27);
                    cmd.Parameters.Add(par28);
                    cmd.Parameters.Add(par29);
                    cmd.Parameters.Add(par30);
                    cmd.Parameters.Add(par31);


                    // Removes all current rows so that only this call's data remains after commit.
                    cmd.CommandText = "delete from FFT_METRICS"; //empty table
                    cmd.ExecuteNonQuery();



                    foreach (DataRow dr in table.Rows)
                    {
                        // The column list and the VALUES list have the same 31 entries in the same
                        // order, and that order is what ties each column to its parameter.
                        cmd.CommandText = "INSERT INTO FFT_METRICS(IMP_ID,H,Xt_data,Xt_date,gap,H0,H1,H2,H3,H4,H5,H6,H7,H8,H9,H10,H11,H12,H13,H14,H15,H16,H17,H18,H19,H20,H21,H22,H23,H24,H25)  VALUES(@_imp_id, @_freq,@_data,@_date,@_gap,@H0,@H1,@H2,@H3,@H4,@H5,@H6,@H7,@H8,@H9,@H10,@H11,@H12,@H13,@H14,@H15,@H16,@H17,@H18,@H19,@H20,@H21,@H22,@H23,@H24,@H25)";//insert into tablename column 


                        
                        // Input column i is bound to parameter par(i+1). For example, dr[4] goes
                        // to gap, dr[5] goes to H0 and dr[30] goes to H25.
                        par1.Value = dr[0];
                        par2.Value = dr[1];
                        par3.Value = dr[2];
                        par4.Value = dr[3];
                        par5.Value = dr[4];
                        par6.Value = dr[5];
                        par7.Value = dr[6];
                        par8.Value = dr[7];
                        par9.Value = dr[8];
                        par10.Value = dr[9];
                        par11.Value = dr[10];
                        par12.Value = dr[11];
                        par13.Value = dr[12];
                        par14.Value = dr[13];
                        par15.Value = dr[14];
                        par16.Value = dr[15];
                        par17.Value = dr[16];
                        par18.Value = dr[17];
                        par19.Value = dr[18];
                        par20.Value = dr[19];
                        par21.Value = dr[20];
                        par22.Value = dr[21];
                        par23.Value = dr[22];
                        par24.Value = dr[23];
                        par25.Value = dr[24];
                        par26.Value = dr[25];
                        par27.Value = dr[26];
                        par28.Value = dr[27];
                        par29.Value = dr[28];
                        par30.Value = dr[29];
                        par31.Value = dr[30];


                        // Inserts the current row inside the transaction; a constraint failure
                        // here throws and aborts the whole replacement.
                        cmd.ExecuteNonQuery();//loop through rows in the datatable

                    }

                    // Commits the delete and all inserts as one unit.
                    dbTrans.Commit();
                }//using - closes the transaction 

                // Reached only after a successful commit.
                cnn.Close();

            }
            catch (Exception ex)
            {
                // Passes the exception to the caller unchanged.
                throw;
            }
        }
      





        /// <summary>
        /// Rebuilds the table named by filesel inside the database file filename. The table must
        /// have columns xt, data, xt_date, gap and H0 through H16. Because SQLite cannot take a
        /// table name as a parameter, filesel is placed directly into the SQL text, so it has to be
        /// an exact table name in that database.
        /// </summary>
        public void loadmetrics(DataTable tableName, string filename,string filesel)
        {
            // Inverted demo check: all work sits inside this block, so in demo mode the method
            // returns without opening a connection.
            if (Globals.onlinedemo == false)
            {
                DataTable table = tableName.Copy();

                // Same connection string form as the other two insert methods, with foreign keys
                // enforced.
                var cnn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";foreign keys=true");
                var cmd = new SQLiteCommand(cnn);//create command object for insert


                try
                {

                    cnn.Open();//open the connection before we use it
                    // The delete and the inserts are atomic. If any row fails, the table named by
                    // filesel keeps its previous rows.
                    using (SQLiteTransaction dbTrans = cnn.BeginTransaction())
                    {



                        //create all parameters we'll need
                        SQLiteParameter par1 = cmd.CreateParameter();
                        SQLiteParameter par2 = cmd.CreateParameter();
                        SQLiteParameter par3 = cmd.CreateParameter();
                        SQLiteParameter par4 = cmd.CreateParameter();
                        SQLiteParameter par5 = cmd.CreateParameter();
                        SQLiteParameter par6 = cmd.CreateParameter();
                        SQLiteParameter par7 = cmd.CreateParameter();
                        SQLiteParameter par8 = cmd.CreateParameter();
                        SQLiteParameter par9 = cmd.CreateParameter();
                        SQLiteParameter par10 = cmd.CreateParameter();
                        SQLiteParameter par11 = cmd.CreateParameter();
                        SQLiteParameter par12 = cmd.CreateParameter();
                        SQLiteParameter par13 = cmd.CreateParameter();
                        SQLiteParameter par14 = cmd.CreateParameter();
                        SQLiteParameter par15 = cmd.CreateParameter();
                        SQLiteParameter par16 = cmd.CreateParameter();
                        SQLiteParameter par17 = cmd.CreateParameter();
                        SQLiteParameter par18 = cmd.CreateParameter();
                        SQLiteParameter par19 = cmd.CreateParameter();
                        SQLiteParameter par20 = cmd.CreateParameter();
                        SQLiteParameter par21 = cmd.CreateParameter();


                        //give them names we can reference
                        par1.ParameterName = "@_xt";
                        par2.ParameterName = "@_data";
                        par3.ParameterName = "@_date";
                        par4.ParameterName = "@_gap";
                        par5.ParameterName = "@H0";
                        par6.ParameterName = "@H1";
                        par7.ParameterName = "@H2";
                        par8.ParameterName = "@H3";
                        par9.ParameterName = "@H4";
                        par10.ParameterName = "@H5";
                        par11.ParameterName = "@H6";
                        par12.ParameterName = "@H7";
                        par13.ParameterName = "@H8";
                        par14.ParameterName = "@H9";
                        par15.ParameterName = "@H10";
                        par16.ParameterName = "@H11";
                        par17.ParameterName = "@H12";
                        par18.ParameterName = "@H13";
                        par19.ParameterName = "@H14";
                        par20.ParameterName = "@H15";
                        par21.ParameterName = "@H16";

                        // assure they are added to the command or they won't be inserted!
                        cmd.Parameters.Add(par1);
                        cmd.Parameters.Add(par2);
                        cmd.Parameters.Add(par3);
                        cmd.Parameters.Add(par4);
                        cmd.Parameters.Add(par5);
                        cmd.Parameters.Add(par6);
                        cmd.Parameters.Add(par7);
                        cmd.Parameters.Add(par8);
                        cmd.Parameters.Add(par9);
                        cmd.Parameters.Add(par10);
                        cmd.Parameters.Add(par11);
                        cmd.Parameters.Add(par12);
                        cmd.Parameters.Add(par13);
                        cmd.Parameters.Add(par14);
                        cmd.Parameters.Add(par15);
                        cmd.Parameters.Add(par16);
                        cmd.Parameters.Add(par17);
                        cmd.Parameters.Add(par18);
                        cmd.Parameters.Add(par19);
                        cmd.Parameters.Add(par20);
                        cmd.Parameters.Add(par21);


                        // Empties the table named by filesel before reloading it; an empty input
                        // table leaves it empty.
                        cmd.CommandText = "delete from " + filesel; //empty table
                        cmd.ExecuteNonQuery();



                        foreach (DataRow dr in table.Rows)
                        {
                            // Lists 21 columns, matching the 21 parameters in order, so every
                            // input row needs at least 21 columns.
                            cmd.CommandText = "INSERT INTO " + filesel + "(xt,data,xt_date,gap,H0,H1,H2,H3,H4,H5,H6,H7,H8,H9,H10,H11,H12,H13,H14,H15,H16)  VALUES(@_xt,@_data,@_date,@_gap,@H0,@H1,@H2,@H3,@H4,@H5,@H6,@H7,@H8,@H9,@H10,@H11,@H12,@H13,@H14,@H15,@H16)";//insert into tablename column 



                            // Input column i is bound to par(i+1). For example, dr[3] goes to gap,
                            // dr[4] goes to H0 and dr[20] goes to H16.
                            par1.Value = dr[0];
                            par2.Value = dr[1];
                            par3.Value = dr[2];
                            par4.Value = dr[3];
                            par5.Value = dr[4];
                            par6.Value = dr[5];
                            par7.Value = dr[6];
                            par8.Value = dr[7];
                            par9.Value = dr[8];
                            par10.Value = dr[9];
                            par11.Value = dr[10];
                            par12.Value = dr[11];
                            par13.Value = dr[12];
                            par14.Value = dr[13];
                            par15.Value = dr[14];
                            par16.Value = dr[15];
                            par17.Value = dr[16];
                            par18.Value = dr[17];
                            par19.Value = dr[18];
                            par20.Value = dr[19];
                            par21.Value = dr[20];
                           

                            // Inserts the current row inside the open transaction.
                            cmd.ExecuteNonQuery();//loop through rows in the datatable

                        }

                        // Publishes the delete and all inserts together; without this line,
                        // disposing the transaction rolls them back.
                        dbTrans.Commit();
                    }//using - closes the transaction 

                    cnn.Close();

                }
                catch (Exception ex)
                {
                    // Rethrows unchanged so the caller sees the original failure and its stack
                    // trace.
                    throw;
                }
            }

        }
    }//class
}//namespace
