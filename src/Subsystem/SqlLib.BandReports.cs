/*
 * Copies rows from in-memory DataTables into SQLite database files under Globals.dbPath and reads
 * single columns back out as string lists or "<br>"-joined text. Each method builds its own
 * connection string from Globals.dbPath plus the given file name, opens a new non-pooled
 * connection, does its work and closes it. No connection, command or other state is shared between
 * the methods, so they can be called in any order. The four loader methods run a delete followed
 * by row-by-row inserts inside one transaction, so the target table's old rows are replaced in a
 * single commit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;





namespace Subsystem
{
    public partial class SqlLib
    {

                
        /// <summary>
        /// Clears the zbands rows whose sel column equals filesel, then, for each row of the
        /// selection table, copies every matching row from the table named by filesel into zbands.
        /// The selection's first ten columns are read by position as band, voltage, gmetric,
        /// ghertz, intens, tune, power, zcorr, btype and bfrq. filesel is used twice: as a value
        /// compared with sel and as a table name in the SQL text.
        /// </summary>
        public void updateZbands_002(DataTable tablename, string filename, string filesel)
        {
            // The loop reads rows from this copy rather than from the caller's table.
            DataTable dt = tablename.Copy();
            // With pooling off, the Close below releases the database file instead of keeping the
            // connection in a pool.
            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");
            SQLiteCommand command = new SQLiteCommand(m_dbConnection);

            try
            {
                m_dbConnection.Open();
                // The delete and all the inserts commit together. If anything throws before
                // Commit, disposing the transaction rolls it back, so zbands keeps its earlier
                // rows.
                using (SQLiteTransaction trns = m_dbConnection.BeginTransaction())
                {
                    // The ten parameters are created and added once. Each loop pass only changes
                    // their values, and the same command object is reused for every statement.
                    SQLiteParameter paramBand = command.CreateParameter();
                    SQLiteParameter paramVoltage = command.CreateParameter();
                    SQLiteParameter paramGmetric = command.CreateParameter();
                    SQLiteParameter paramGhertz = command.CreateParameter();
                    SQLiteParameter paramIntens = command.CreateParameter();
                    SQLiteParameter paramTune = command.CreateParameter();
                    SQLiteParameter paramPower = command.CreateParameter();
                    SQLiteParameter paramZ = command.CreateParameter();
                    SQLiteParameter paramType = command.CreateParameter();
                    SQLiteParameter paramFreq = command.CreateParameter();

                    paramBand.ParameterName = "@Band";
                    paramVoltage.ParameterName = "@Voltage";
                    paramGmetric.ParameterName = "@Gmetric";
                    paramGhertz.ParameterName = "@Ghertz";
                    // This name has to match the "@Intesity" placeholder in the insert text
                    // exactly, or the intens condition is left unbound.
                    paramIntens.ParameterName = "@Intesity";
                    paramTune.ParameterName = "@Tune";
                    paramPower.ParameterName = "@Power";
                    paramZ.ParameterName = "@z";
                    paramType.ParameterName = "@btype";
                    paramFreq.ParameterName = "@bfrq";


                    command.Parameters.Add(paramBand);
                    command.Parameters.Add(paramVoltage);
                    command.Parameters.Add(paramGmetric);
                    command.Parameters.Add(paramGhertz);
                    command.Parameters.Add(paramIntens);
                    command.Parameters.Add(paramTune);
                    command.Parameters.Add(paramPower);
                    command.Parameters.Add(paramZ);
                    command.Parameters.Add(paramType);
                    command.Parameters.Add(paramFreq);





                    command.CommandText = "delete from zbands where sel=@filesel";
                    // The filter value is bound as a parameter. It stays in the command's
                    // parameter collection while the inserts run.
                    command.Parameters.AddWithValue("@filesel", filesel);
                    command.ExecuteNonQuery();


                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // "select *" copies whole source rows, so the source table's columns must
                        // line up with those of zbands. A selection row can match zero, one or
                        // several source rows. For example, a selection row listed twice that
                        // matches 3 source rows inserts 6 rows. A selection value that is DBNull
                        // matches nothing, because "=" with NULL is never true in SQL.
                        command.CommandText = "insert into zbands select * from " + filesel + " where band = @Band and voltage=@Voltage and gmetric=@Gmetric and ghertz=@Ghertz and intens=@Intesity and tune=@Tune and power=@Power and zcorr=@z and btype=@btype and bfrq=@bfrq";
                        // Values are taken by column position, not by column name, so the
                        // selection table's column order matters.
                        paramBand.Value = dr[0];
                        paramVoltage.Value = dr[1];
                        paramGmetric.Value = dr[2];
                        paramGhertz.Value = dr[3];
                        paramIntens.Value = dr[4];
                        paramTune.Value = dr[5];
                        paramPower.Value = dr[6];
                        paramZ.Value = dr[7];
                        paramType.Value = dr[8];
                        paramFreq.Value = dr[9];

                        command.ExecuteNonQuery();

                    }
                    trns.Commit();

                }
                m_dbConnection.Close();
            }

            catch (Exception error)
            {

                // Rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }


        /// <summary>
        /// Same delete-then-copy sequence as updateZbands_002, but it targets rbands and adds x and
        /// y to the match. This means the selection table needs at least twelve columns, with x at
        /// index 10 and y at index 11.
        /// </summary>
        public void updateRbands_002(DataTable tablename, string filename, string filesel)
        {
            DataTable dt = tablename.Copy();
            SQLiteConnection m_dbConnection =
                new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");
            SQLiteCommand command = new SQLiteCommand(m_dbConnection);

            try
            {
                m_dbConnection.Open();
                using (SQLiteTransaction trns = m_dbConnection.BeginTransaction())
                {
                    SQLiteParameter paramBand = command.CreateParameter();
                    SQLiteParameter paramVoltage = command.CreateParameter();
                    SQLiteParameter paramGmetric = command.CreateParameter();
                    SQLiteParameter paramGhertz = command.CreateParameter();
                    SQLiteParameter paramIntens = command.CreateParameter();
                    SQLiteParameter paramTune = command.CreateParameter();
                    SQLiteParameter paramPower = command.CreateParameter();
                    SQLiteParameter paramZ = command.CreateParameter();
                    SQLiteParameter paramType = command.CreateParameter();
                    SQLiteParameter paramFreq = command.CreateParameter();
                    SQLiteParameter paramx = command.CreateParameter();
                    SQLiteParameter paramy = command.CreateParameter();

                    paramBand.ParameterName = "@Band";
                    paramVoltage.ParameterName = "@Voltage";
                    paramGmetric.ParameterName = "@Gmetric";
                    paramGhertz.ParameterName = "@Ghertz";
                    paramIntens.ParameterName = "@Intesity";
                    paramTune.ParameterName = "@Tune";
                    paramPower.ParameterName = "@Power";
                    paramZ.ParameterName = "@z";
                    paramType.ParameterName = "@btype";
                    paramFreq.ParameterName = "@bfrq";
                    paramx.ParameterName = "@x";
                    paramy.ParameterName = "@y";




                    command.Parameters.Add(paramBand);
                    command.Parameters.Add(paramVoltage);
                    command.Parameters.Add(paramGmetric);
                    command.Parameters.Add(paramGhertz);
                    command.Parameters.Add(paramIntens);
                    command.Parameters.Add(paramTune);
                    command.Parameters.Add(paramPower);
                    command.Parameters.Add(paramZ);
                    command.Parameters.Add(paramType);
                    command.Parameters.Add(paramFreq);
                    command.Parameters.Add(paramx);
                    command.Parameters.Add(paramy);



                    command.CommandText = "delete from rbands where sel=@filesel";
                    command.Parameters.AddWithValue("@filesel", filesel);
                    command.ExecuteNonQuery();


                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // All twelve conditions must hold for a source row to be copied.
                        command.CommandText = "insert into rbands select * from " + filesel + " where band = @Band and voltage=@Voltage and gmetric=@Gmetric and ghertz=@Ghertz and intens=@Intesity and tune=@Tune and power=@Power and zcorr=@z and btype=@btype and bfrq=@bfrq and x=@x and y=@y";
                        paramBand.Value = dr[0];
                        paramVoltage.Value = dr[1];
                        paramGmetric.Value = dr[2];
                        paramGhertz.Value = dr[3];
                        paramIntens.Value = dr[4];
                        paramTune.Value = dr[5];
                        paramPower.Value = dr[6];
                        paramZ.Value = dr[7];
                        paramType.Value = dr[8];
                        paramFreq.Value = dr[9];
                        paramx.Value = dr[10];
                        paramy.Value = dr[11];
                        command.ExecuteNonQuery();

                    }
                    trns.Commit();

                }
                m_dbConnection.Close();

            }

            catch (Exception error)
            {

                throw;
            }
        }

        /// <summary>
        /// Removes the lrphasebands table from the given file. "if exists" makes this a no-op when
        /// the table is already absent, so the method can be called repeatedly.
        /// </summary>
        public void initlorPhase_Report_002(string filename)
        {

            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");


            SQLiteCommand command = new SQLiteCommand(m_dbConnection);


            try
            {
                m_dbConnection.Open();

                command.CommandText = "DROP TABLE if exists lrphasebands";
                command.ExecuteNonQuery();
                m_dbConnection.Close();
            }
            catch (Exception error)
            {

                throw;
            }


        }

        /// <summary>
        /// Replaces the entire contents of the SQL table named by tablename with the rows of the
        /// DataTable tableName. The two parameter names differ only in case. Each row supplies four
        /// values by position, in the order N_1, DiffQcorr, DiffQm, DiffQh.
        /// </summary>
        public void createPhaserpt_002(DataTable tableName, string filename, string tablename)
        {

            DataTable dt = tableName.Copy();
            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");


            SQLiteCommand command = new SQLiteCommand(m_dbConnection);


            try
            {
                m_dbConnection.Open();
                using (SQLiteTransaction trns = m_dbConnection.BeginTransaction())
                {
                    SQLiteParameter paramN_1 = command.CreateParameter();
                    SQLiteParameter paramDiffQcorr = command.CreateParameter();
                    SQLiteParameter paramDiffQm = command.CreateParameter();
                    SQLiteParameter paramDiffQh = command.CreateParameter();


                    paramN_1.ParameterName = "@N_1";
                    paramDiffQcorr.ParameterName = "@DiffQcorr";
                    paramDiffQm.ParameterName = "@DiffQm";
                    paramDiffQh.ParameterName = "@DiffQh";


                    command.Parameters.Add(paramN_1);
                    command.Parameters.Add(paramDiffQcorr);
                    command.Parameters.Add(paramDiffQm);
                    command.Parameters.Add(paramDiffQh);



                    // The delete has no WHERE, so every row goes. Because it runs inside the
                    // transaction, a failed insert rolls the table back to its old rows instead of
                    // leaving it empty.
                    command.CommandText = "DELETE FROM " + tablename + ";";

                    command.ExecuteNonQuery();


                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // VALUES has no column list, so the table must have exactly four columns
                        // in this order. For example, a DataTable of 5 rows leaves the table
                        // holding exactly those 5 rows after Commit.
                        command.CommandText = "INSERT into " + tablename + " VALUES(@N_1,@DiffQcorr,@DiffQm,@DiffQh)";
                        paramN_1.Value = dr[0];
                        paramDiffQcorr.Value = dr[1];
                        paramDiffQm.Value = dr[2];
                        paramDiffQh.Value = dr[3];


                        command.ExecuteNonQuery();
                    }

                    trns.Commit();

                }

                m_dbConnection.Close();
            }
            catch (Exception error)
            {

                throw;
            }

        }



        /// <summary>
        /// Replaces the contents of tblname with the rows of tableName, taking twelve values per
        /// row by position. It uses the same delete-then-insert transaction as createPhaserpt_002.
        /// </summary>
        public void loadLockmetrics_002(DataTable tableName, string filename, string tblname)
        {
            DataTable dt = tableName.Copy();
            SQLiteConnection m_dbConnection =
                   new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");


            SQLiteCommand command = new SQLiteCommand(m_dbConnection);


            try
            {
                m_dbConnection.Open();
                // MessageBox.Show is modal. The connection is already open, but no transaction
                // starts and nothing is written until the user dismisses the box.
                MessageBox.Show("Completing ACL loading procedure (PRE-RENDER)...");
                using (SQLiteTransaction trns = m_dbConnection.BeginTransaction())
                {
                    SQLiteParameter paramN = command.CreateParameter();
                    SQLiteParameter paramInput = command.CreateParameter();
                    SQLiteParameter paramFreq = command.CreateParameter();
                    SQLiteParameter paramM = command.CreateParameter();
                    SQLiteParameter paramH = command.CreateParameter();
                    SQLiteParameter paramMF = command.CreateParameter();
                    SQLiteParameter paramHF = command.CreateParameter();
                    SQLiteParameter paramInval = command.CreateParameter();
                    SQLiteParameter paramDiffQ = command.CreateParameter();
                    SQLiteParameter paramDiffQM = command.CreateParameter();

                    SQLiteParameter paramDiffQH = command.CreateParameter();
                    SQLiteParameter paramPhase = command.CreateParameter();



                    paramN.ParameterName = "@Corrnum";
                    paramInput.ParameterName = "@Input";
                    paramFreq.ParameterName = "@Freq";
                    paramM.ParameterName = "@M";
                    paramH.ParameterName = "@H";
                    paramMF.ParameterName = "@MF";
                    paramHF.ParameterName = "@HF";
                    paramInval.ParameterName = "@INVAL";
                    paramDiffQ.ParameterName = "@DiffQ";
                    paramDiffQM.ParameterName = "@DiffQM";
                    paramDiffQH.ParameterName = "@DiffQH";
                    paramPhase.ParameterName = "@PhaseRaw";



                    command.Parameters.Add(paramN);
                    command.Parameters.Add(paramInput);
                    command.Parameters.Add(paramFreq);
                    command.Parameters.Add(paramM);
                    command.Parameters.Add(paramH);
                    command.Parameters.Add(paramMF);
                    command.Parameters.Add(paramHF);
                    command.Parameters.Add(paramInval);
                    command.Parameters.Add(paramDiffQ);
                    command.Parameters.Add(paramDiffQM);
                    command.Parameters.Add(paramDiffQH);
                    command.Parameters.Add(paramPhase);



                    // The delete sits inside the transaction, so the old rows survive if any
                    // insert fails.
                    command.CommandText = "DELETE FROM " + tblname + ";";

                    command.ExecuteNonQuery();


                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // The table must have exactly twelve columns in the order listed here,
                        // matching dr[0] through dr[11].
                        command.CommandText = "INSERT into " + tblname + " VALUES(@Corrnum,@Input,@Freq,@M,@H,@MF,@HF,@INVAL,@DiffQ,@DiffQM,@DiffQH,@PhaseRaw)";
                        paramN.Value = dr[0];
                        paramInput.Value = dr[1];
                        paramFreq.Value = dr[2];
                        paramM.Value = dr[3];
                        paramH.Value = dr[4];
                        paramMF.Value = dr[5];
                        paramHF.Value = dr[6];
                        paramInval.Value = dr[7];
                        paramDiffQ.Value = dr[8];
                        paramDiffQM.Value = dr[9];
                        paramDiffQH.Value = dr[10];
                        paramPhase.Value = dr[11];

                        command.ExecuteNonQuery();
                    }

                    trns.Commit();
                }

                m_dbConnection.Close();

            }

            catch (Exception error)
            {

                throw;
            }

        }

        /// <summary>
        /// Runs the caller's query and returns the first column of each row as text. Short values
        /// are padded with a zero, and the list is sorted before it is returned.
        /// </summary>
        public List<string> CreateStringList(string filename, string sql)
        {


            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");


            try
            {
                m_dbConnection.Open();

                DataTable dt = new DataTable();



                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, m_dbConnection);
                // Fill reads all rows into memory, so the connection can be closed before the
                // loop.
                da.Fill(dt);
                m_dbConnection.Close();
                var output = new List<string>();
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {

                    // A value whose text is at most two characters gets one "0" prepended, and the
                    // result is written back into the row. For a text column, "7" becomes "07" and
                    // "12" becomes "012", while "123" stays as it is. An empty value becomes "0".
                    if (dt.Rows[i][0].ToString().Length <= 2)
                    {
                        dt.Rows[i][0] = "0" + dt.Rows[i][0];
                    }

                    output.Add(dt.Rows[i][0].ToString());

                }
                // The sort is a string sort, not a numeric one: "012" sorts before "07".
                output.Sort();

                return output;




            }

            catch (Exception error)
            {

                throw;
            }


        }



        /// <summary>
        /// Runs the caller's query and returns the first column's text with leading zeros removed.
        /// Rows keep the order the query returned them in, since nothing here sorts.
        /// </summary>
        public List<string> columnToList_002(string filename, string sql)
        {


            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");


            try
            {
                m_dbConnection.Open();

                DataTable dt = new DataTable();



                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, m_dbConnection);
                da.Fill(dt);
                m_dbConnection.Close();
                var output = new List<string>();
                foreach (var item in dt.Rows)
                {
                    // The lookahead requires a digit after the zeros, so at least one digit always
                    // remains. "007" becomes "7", "000" becomes "0", and "0a" and "" are
                    // unchanged. A "07" produced by CreateStringList's padding comes back as "7".
                    var row = System.Text.RegularExpressions.Regex.Replace(((DataRow)item)[0].ToString(), "^0+(?=\\d)", string.Empty);

                    output.Add(row);
                }




                return output;




            }

            catch (Exception error)
            {

                throw;
            }


        }

        /// <summary>
        /// Empties sqltable, then writes the rows of bandlist into it through a data adapter.
        /// </summary>
        public void InsertSmallTable_002(string filename, DataTable bandlist, string sqltable)
        {


            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");
            SQLiteCommand command = new SQLiteCommand(m_dbConnection);


            try
            {
                m_dbConnection.Open();

                // This delete is not part of any transaction, so it is already committed by the
                // time Update runs.
                command.CommandText = "DELETE FROM " + sqltable;
                command.ExecuteNonQuery();

                // No rows are fetched from this select. The command builder uses it to learn the
                // table's schema and generate the insert, update and delete commands that Update
                // needs.
                SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT * FROM " + sqltable, m_dbConnection);

                // Apparently needed to update queries!
                var builder = new SQLiteCommandBuilder(da);

                // Update writes rows according to their RowState. Added rows are inserted, while
                // Unchanged rows are skipped. A table just filled by an adapter, with no changes,
                // therefore writes nothing. Update also accepts the changes on the caller's
                // bandlist, so a second call with the same table writes nothing.
                da.Update(bandlist);

                m_dbConnection.Close();




            }

            catch (Exception error)
            {

                throw;
            }


        }



        /// <summary>
        /// Runs the caller's query, sorts the first-column values as strings and joins them with
        /// "&lt;br&gt;". For example, rows "b" and "a" give "a&lt;br&gt;b", and an empty result
        /// gives an empty string.
        /// </summary>
        public string GetDataStringWeb(string filename, string sql)
        {


            SQLiteConnection m_dbConnection =
                 new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;");

            try
            {
                m_dbConnection.Open();

                DataTable dt = new DataTable();

                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, m_dbConnection);
                da.Fill(dt);
                m_dbConnection.Close();
                var output = new List<string>();
                for (var i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    output.Add(dt.Rows[i][0].ToString());
                }
                output.Sort();


                return string.Join("<br>", output);




            }

            catch (Exception error)
            {

                throw;
            }


        }

        /// <summary>
        /// Reads the first column through a data reader and joins the values with "&lt;br&gt;" in
        /// query order, without sorting or padding. The using blocks dispose the reader, the
        /// command and the connection even when an exception is thrown.
        /// </summary>
        public string sql_column_to_String_list(string filename, string sql)
        {

            List<string> data = new List<string>();


            using (var connection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Pooling=False; Compress=True;Max Pool Size =300;"))
            {

                connection.Open();

                using (var command = new SQLiteCommand(sql, connection))
                {

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GetString reads the value as text directly, unlike the other readers
                            // here, which call ToString on filled DataTable cells.
                            data.Add(reader.GetString(0));
                        }
                    }

                }
                // Joining happens while the connection is still open, but it only uses the values
                // already copied into the list.
                string a = string.Join("<br>", data.ToArray());
                connection.Close();
                return a;
            }

        }






    }   
}
