/*
 * Reads and writes SQLite database files under Globals.dbPath, and each public method opens its
 * own connection from a file name plus a fixed connection string. Three readers run a
 * caller-supplied query and turn its first column into a list or a comma-joined string. Two
 * writers bulk-load a DataTable into a named table inside one transaction: one replaces the
 * table's contents, the other appends rows into a fixed set of 21 columns. QuoteTableName turns
 * table names into quoted SQLite identifiers before they are spliced into SQL text. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using Microsoft.VisualBasic;
using Subsystem;

namespace Subsystem
{
    public partial class SqlLib
    {

        /// <summary>
        /// Wraps the name in double quotes and doubles any embedded quote, so my"tab becomes
        /// "my""tab" and is read as a single identifier; null is treated as an empty name.
        /// </summary>
        private static string QuoteTableName(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        public List<string> columnToList(string filename, string sql)
        {
            // The file name is appended directly to Globals.dbPath, so any path separator between
            // them must already end dbPath.
            string fullfilename = "Data Source=" + Globals.dbPath + filename + ";Version=3;Compress=True;UTF8Encoding=True;";
            SQLiteConnection con = new SQLiteConnection(fullfilename);

            try
            {
                con.Open();
                DataTable datatable = new DataTable();
                SQLiteDataAdapter myadapter = new SQLiteDataAdapter(sql, con);
                myadapter.Fill(datatable);
                con.Close();
                List<string> alist = new List<string>();
                // Only the first column of each row is used, in query order; a NULL value becomes
                // an empty string through DBNull.ToString.
                foreach (DataRow row in datatable.Rows)
                {
                    // Commas are stripped from each value, so "a,b" is returned as "ab".
                    string strName = row[0].ToString().Replace(",", string.Empty);
                    alist.Add(strName);
                }
                return alist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void InsertSmallTable(string filename, DataTable bandlist, string sqltable)
        {
            string fullfilename = "Data Source=" + Globals.dbPath + filename + ";Version=3;Compress=True;UTF8Encoding=True;";
            SQLiteConnection con = new SQLiteConnection(fullfilename);
            SQLiteCommand cmd = new SQLiteCommand(con);

            try
            {
                con.Open();
                // The delete and the reload share one transaction, so if either step throws before
                // Commit, disposing the transaction rolls back and the old rows remain.
                using (SQLiteTransaction transaction = con.BeginTransaction())
                {
                    cmd.CommandText = "delete from " + QuoteTableName(sqltable);
                    cmd.ExecuteNonQuery();
                    // The command builder derives its INSERT command from this SELECT's column
                    // list, so the columns of bandlist must match the table's columns by name.
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter("Select * from " + QuoteTableName(sqltable), con);
                    SQLiteCommandBuilder builder = new SQLiteCommandBuilder(adapter);
                    // Update writes rows according to their RowState: Added rows become inserts,
                    // and Unchanged rows are skipped, so bandlist must carry its rows as Added to
                    // end up in the emptied table.
                    adapter.Update(bandlist);
                    transaction.Commit();
                }
                con.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetDataStringWeb_001(string filename, string sql)
        {
            string fullfilename = "Data Source=" + Globals.dbPath + filename + ";Version=3;Compress=True;UTF8Encoding=True;";
            SQLiteConnection con = new SQLiteConnection(fullfilename);

            try
            {
                con.Open();
                DataTable datatable = new DataTable();
                SQLiteDataAdapter myadapter = new SQLiteDataAdapter(sql, con);
                myadapter.Fill(datatable);
                con.Close();
                List<string> sList = new List<string>();
                // Values from the first column are converted with ToString, so NULL becomes an
                // empty entry.
                for (int index = 0; index <= datatable.Rows.Count - 1; index++)
                {
                    sList.Add(datatable.Rows[index][0].ToString());
                }
                // Sorting uses the default string comparer, so the result does not depend on the
                // query's ORDER BY; rows "b" and "a" yield "a,b", and no rows yield an empty
                // string.
                sList.Sort();
                // Unlike columnToList, commas inside values are kept, so a value containing a
                // comma cannot be told apart from two values in the joined output.
                string sOut = string.Join(",", sList);
                return sOut;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string sql_column_to_String_list_001(string filename, string sql)
        {
            List<string> aList = new List<string>();
            // The using blocks close the reader, command and connection even when the query
            // throws.
            using (SQLiteConnection dbconnect = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;Compress=True;UTF8Encoding=True;"))
            {
                dbconnect.Open();
                using (SQLiteCommand stmt = new SQLiteCommand(sql, dbconnect))
                {
                    using (SQLiteDataReader reader = stmt.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Values are read with GetString rather than converted through
                            // ToString, so the first column is expected to hold text; output keeps
                            // query order and is not sorted.
                            aList.Add(reader.GetString(0));
                        }
                    }
                }
                string sOut = string.Join(",", aList.ToArray());
                dbconnect.Close();
                return sOut;
            }
        }

        public void loadEEGinfo(DataTable tableName, string filename, string table)
        {
            // Rows are read from a copy of the caller's table, so the caller's DataTable is not
            // touched while the inserts run.
            DataTable source = tableName.Copy();
            string fullfilename = "Data Source=" + Globals.dbPath + filename + ";Version=3;Compress=True;UTF8Encoding=True;";
            SQLiteConnection con = new SQLiteConnection(fullfilename);
            SQLiteCommand cmd = new SQLiteCommand(con);

            try
            {
                con.Open();
                using (SQLiteTransaction transaction = con.BeginTransaction())
                {
                    // The 21 parameters are created and attached once, then given new values for
                    // each row, so a single command is reused for every insert.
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
                    // Each parameter name matches a colon placeholder in the INSERT text below;
                    // the two lists must stay in step.
                    par1.ParameterName = "s_ff";
                    par2.ParameterName = "Fp1";
                    par3.ParameterName = "Fp2";
                    par4.ParameterName = "F7";
                    par5.ParameterName = "F3";
                    par6.ParameterName = "Fz";
                    par7.ParameterName = "F4";
                    par8.ParameterName = "F8";
                    par9.ParameterName = "T3";
                    par10.ParameterName = "C3";
                    par11.ParameterName = "Cz";
                    par12.ParameterName = "C4";
                    par13.ParameterName = "T4";
                    par14.ParameterName = "T5";
                    par15.ParameterName = "P3";
                    par16.ParameterName = "Pz";
                    par17.ParameterName = "P4";
                    par18.ParameterName = "T6";
                    par19.ParameterName = "O1";
                    par20.ParameterName = "O2";
                    par21.ParameterName = "L_EOG_Elec1";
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
                    // The whole batch runs in one transaction with a single Commit after the loop,
                    // so either all rows are inserted or, on an exception, none are.
                    foreach (DataRow row in source.Rows)
                    {
                        cmd.CommandText = "Insert into " + QuoteTableName(table) + "(s_ff, Fp1, Fp2, F7, F3, Fz, F4, F8, T3, C3, Cz, C4, T4, T5, P3, Pz, P4, T6, O1, O2, L_EOG_Elec1)values(:s_ff, :Fp1, :Fp2, :F7, :F3, :Fz, :F4, :F8, :T3, :C3, :Cz, :C4, :T4, :T5, :P3, :Pz, :P4, :T6, :O1, :O2, :L_EOG_Elec1);";
                        // Values are taken by column position, not by name: source column 0 goes
                        // to s_ff, column 1 to Fp1, and so on up to column 20 for L_EOG_Elec1. The
                        // source table must therefore have at least 21 columns in this order.
                        par1.Value = row[0];
                        par2.Value = row[1];
                        par3.Value = row[2];
                        par4.Value = row[3];
                        par5.Value = row[4];
                        par6.Value = row[5];
                        par7.Value = row[6];
                        par8.Value = row[7];
                        par9.Value = row[8];
                        par10.Value = row[9];
                        par11.Value = row[10];
                        par12.Value = row[11];
                        par13.Value = row[12];
                        par14.Value = row[13];
                        par15.Value = row[14];
                        par16.Value = row[15];
                        par17.Value = row[16];
                        par18.Value = row[17];
                        par19.Value = row[18];
                        par20.Value = row[19];
                        par21.Value = row[20];
                        cmd.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                con.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
