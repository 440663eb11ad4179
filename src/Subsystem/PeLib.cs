/*
 * Reads and writes SQLite database files holding protocol and reference rows. Each public method
 * takes a file name and builds its own connection, so no state is shared between calls. Loader
 * methods run a query and map each row by column position into ProtocolRpt, ProtocolList or
 * s05list objects, then return the list. The record-saving methods bind parameters and write
 * inside a transaction, and they return at once when Globals.onlinedemo is true. Errors thrown
 * inside a method's try block are caught and shown in a message box, so callers get 0, an empty or
 * partly filled list, or no effect instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Transactions;

namespace Subsystem
{
    /// <summary>
    /// Has no fields, so an instance only groups these database helpers and any caller can create
    /// its own.
    /// </summary>
    public class PeLib
    {
        /// <summary>
        /// Runs one statement against the file path as given and returns ExecuteNonQuery's
        /// affected-row count, for example 3 after an UPDATE that touches three rows. If the
        /// statement fails, the catch shows the error and result keeps its initial 0.
        /// </summary>
        public int ExecuteCmd(string filename, string sql)
        {
            int result = 0;
            // The file name is used as given, with no Globals.dbPath prefix, unlike
            // LoadFFTProtocol, LoadRALVENIAProtocol and LoadPhaseProtocol.
            SQLiteConnection m_dbConn = new SQLiteConnection("Data Source=" + filename + ";");

            try
            {
                m_dbConn.Open();
                var command = new SQLiteCommand(m_dbConn);
                command.CommandText = sql;
                result = command.ExecuteNonQuery();

            }
                catch (Exception e)
                {
                    MessageBox.Show("Error In:" + e.Message);
                }
                finally
                {
                    // Closing in finally runs on both the success path and the error path.
                    m_dbConn.Close();
                }

            return result;
        }

        /// <summary>
        /// Reads the first column of each returned row as an int and overwrites result every time,
        /// so the last row wins: rows 4, 7, 9 give 9. No rows, or a failure before any row is read,
        /// give 0, which callers cannot tell apart from a stored 0.
        /// </summary>
        public int ReturnSingelInt(string filename, string sql) 
        {
            int result = 0;
            SQLiteConnection m_dbConn = new SQLiteConnection("Data Source=" + filename + ";");

            try
            {
                m_dbConn.Open();
                
                using (SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConn))
                {
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // If reading the column throws, the catch shows the error and the
                            // method returns the value kept from earlier rows, or 0.
                            result = rdr.GetInt32(0);
                        }
                    }

                }


            }
            catch (Exception e)
            {
                MessageBox.Show("Error In:" + e.Message);
            }
            finally
            {
                m_dbConn.Close();
            }

            return result;
        }


        /// <summary>
        /// Creates the database file at filename and then runs sql on it. The file creation sits
        /// outside the try, so an exception there reaches the caller instead of the message box.
        /// </summary>
        public void CreateDB2(string filename, string sql) {

            SQLiteConnection.CreateFile(filename);
            SQLiteConnection m_dbConn = new SQLiteConnection("Data Source=" + filename + ";");


            try
            {
                m_dbConn.Open();

                // The statement runs inside a TransactionScope that is marked complete only after
                // ExecuteNonQuery returns. If execution throws, Complete is skipped and the scope
                // is disposed uncompleted.
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    SQLiteCommand cmd = new SQLiteCommand(sql, m_dbConn);
                    cmd.ExecuteNonQuery();
                    m_dbConn.Close();

                    transactionscope.Complete();
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("Error In:" + e.Message);
            }

        }


        /// <summary>
        /// Opens Globals.dbPath + filename, joining the two strings exactly as they are. Each row
        /// must supply location text, band text and a double value in columns 0 to 2, and every
        /// record gets the fixed Type "QEEG".
        /// </summary>
        public List<ProtocolRpt> LoadFFTProtocol(string filename, string sql)
        {

            List<ProtocolRpt> list1 = new List<ProtocolRpt>();


            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ProtocolRpt newrecord = new ProtocolRpt();
                                newrecord.Type = "QEEG";
                                // Replace removes every occurrence of "EEG" anywhere in the text,
                                // so "O1EEG" becomes "O1".
                                newrecord.Location = rdr.GetString(0).Replace("EEG", string.Empty);
                                newrecord.Band = rdr.GetString(1);
                                newrecord.Value = rdr.GetDouble(2);
                                list1.Add(newrecord);
                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadFFTProtocol Error : " + e.Message);
                }
                // Returned from inside the using block, so the connection is disposed as the list
                // is handed back. After an error, the list still holds the rows read before the
                // failure.
                return list1;
            }
        }


        /// <summary>
        /// Same flow and path rule as LoadFFTProtocol, but with a different row layout. Column 0 is
        /// the type (trimmed), 1 the band, 2 the location and 3 the value, so sql must select them
        /// in that order.
        /// </summary>
        public List<ProtocolRpt> LoadRALVENIAProtocol(string filename, string sql)
        {

        List<ProtocolRpt> list1 = new List<ProtocolRpt>();


        using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";"))
        {
            try
            {

                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            ProtocolRpt newrecord = new ProtocolRpt();
                            newrecord.Type = rdr.GetString(0).Trim();
                            newrecord.Band = rdr.GetString(1);
                            // Only the exact spelling "Hbeta" is rewritten to "HBeta"; other
                            // spellings such as "HBETA" pass through unchanged.
                            if (newrecord.Band == "Hbeta") { newrecord.Band = "HBeta"; }
                            newrecord.Location = rdr.GetString(2).Replace("EEG", string.Empty);
                            newrecord.Value = rdr.GetDouble(3);
                            list1.Add(newrecord);
                        }
                    }
                }

            conn.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("LoadRALVENIAProtocol Error : " + e.Message);
            }
            return list1;
         }
        }


        /// <summary>
        /// Maps rows exactly like LoadRALVENIAProtocol; only the error message text differs.
        /// </summary>
        public List<ProtocolRpt> LoadPhaseProtocol(string filename, string sql)
        {

        List<ProtocolRpt> list1 = new List<ProtocolRpt>();


        using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";"))
        {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ProtocolRpt newrecord = new ProtocolRpt();
                                newrecord.Type = rdr.GetString(0).Trim();
                                newrecord.Band = rdr.GetString(1);
                                if (newrecord.Band == "Hbeta") { newrecord.Band = "HBeta"; }
                                newrecord.Location = rdr.GetString(2).Replace("EEG", string.Empty);
                                newrecord.Value = rdr.GetDouble(3);
                                list1.Add(newrecord);
                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadPhaseProtocol Error : " + e.Message);
                }
                return list1;
            }
         }

       
        /// <summary>
        /// Reads every row of the coherence table in the file at filename, with no dbPath prefix.
        /// Column 0 is skipped, column 1 gives the trimmed Type, and columns 2 to 4 give Index1,
        /// Index2 and BandID; Location, Band and Value keep their defaults.
        /// </summary>
        public List<ProtocolRpt> LoadConnectivityProtocolExt(string filename)
        {
            string sql = "SELECT * FROM coherence";

            List<ProtocolRpt> list1 = new List<ProtocolRpt>();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ProtocolRpt newrecord = new ProtocolRpt();
                                newrecord.Type = rdr.GetString(1).Trim();
                                newrecord.Index1 = rdr.GetInt32(2);
                                newrecord.Index2 = rdr.GetInt32(3);
                                newrecord.BandID = rdr.GetInt32(4);
                                list1.Add(newrecord);
                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadPhaseProtocol Error : " + e.Message);
                }
                return list1;
            }
        }


        /// <summary>
        /// Loads rows of s05ref: all of them when type is "All", otherwise only rows whose
        /// description equals type. For each row, the ten boolean columns 8 to 17 become a
        /// comma-separated list of band numbers in BandList and their count in BandCount, and the
        /// text in column 1 becomes a numeric Type code.
        /// </summary>
        public List<s05list> LoadS05List(string filename, string type)
        {

            // The unfiltered query is swapped for the filtered one only when a specific type is
            // asked for. The same test below decides whether @description is bound, so the two
            // checks must stay in step.
            string sql = "SELECT * FROM s05ref";

            if (type != "All")
            {
                sql = "SELECT * FROM s05ref WHERE description = @description";
            }


            List<s05list> list1 = new List<s05list>();


            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        if (type != "All")
                        {
                            // A null type is not "All", so the filter runs with an empty string
                            // and matches only rows whose description is empty.
                            cmd.Parameters.AddWithValue("@description", type ?? string.Empty);
                        }

                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                int t = 0;
                                s05list newrecord = new s05list();
                                List<int> bands = new List<int>();
                                // bvalues[i] holds 1 or 0 for column 8 + i, so the flags are
                                // walked in column order.
                                int[] bvalues = new int[10];
                                // Columns are read by position: 1 is the type text, and 5 and 6
                                // hold the primary and secondary band numbers.
                                string ctype = rdr.GetString(1);
                                newrecord.PrimaryBand = rdr.GetInt32(5);
                                newrecord.SecondaryBand = rdr.GetInt32(6);
                                bvalues[0] = Convert.ToInt32(rdr.GetBoolean(8));
                                bvalues[1] = Convert.ToInt32(rdr.GetBoolean(9));
                                bvalues[2] = Convert.ToInt32(rdr.GetBoolean(10));
                                bvalues[3] = Convert.ToInt32(rdr.GetBoolean(11));
                                bvalues[4] = Convert.ToInt32(rdr.GetBoolean(12));
                                bvalues[5] = Convert.ToInt32(rdr.GetBoolean(13));
                                bvalues[6] = Convert.ToInt32(rdr.GetBoolean(14));
                                bvalues[7] = Convert.ToInt32(rdr.GetBoolean(15));
                                bvalues[8] = Convert.ToInt32(rdr.GetBoolean(16));
                                bvalues[9] = Convert.ToInt32(rdr.GetBoolean(17));

                                // Flags are visited in column order but turned into band numbers
                                // by the switch, so BandList follows column order, not numeric
                                // order. True flags in columns 8, 11 and 13 (i = 0, 3, 5) give
                                // "0,9,3".
                                for (int i = 0; i < bvalues.Length; i++)
                                {
                                    if (bvalues[i] > 0)
                                    {
                                        t++;

                                        // Maps flag position to the stored band number: 0, 1 and 2
                                        // keep their value, and 3→9, 4→10, 5→3, 6→5, 7→6, 8→7,
                                        // 9→4. No position produces 8.
                                        switch (i)
                                        {
                                            case (0):
                                                bands.Add(0);
                                            break;

                                            case (1):
                                                bands.Add(1);
                                            break;

                                            case (2):
                                                bands.Add(2);
                                            break;

                                            case (5):
                                                bands.Add(3);
                                            break;

                                            case (9):
                                                bands.Add(4);
                                            break;

                                            case (3):
                                                bands.Add(9);
                                            break;

                                            case (4):
                                                bands.Add(10);
                                            break;

                                            case (6):
                                                bands.Add(5);
                                            break;

                                            case (7):
                                                bands.Add(6);
                                            break;

                                            case (8):
                                                bands.Add(7);
                                            break;

                                        }

                                        // Type is only assigned inside the flag branch, so a row
                                        // with no true flag keeps whatever value s05list starts
                                        // with. ctype does not change within a row, so every true
                                        // flag sets the same code; "QEEG", "Amplitude" and any
                                        // unlisted text all give 0.
                                        switch (ctype)
                                        {
                                            case ("QEEG") :
                                                newrecord.Type = 0;
                                            break;

                                            case ("Amplitude") : 
                                                newrecord.Type = 0;
                                            break;

                                            case ("Phase") : 
                                                newrecord.Type = 1;
                                            break;

                                            case ("Coherence") :
                                                newrecord.Type = 2;
                                            break;

                                            case ("Power") :
                                                newrecord.Type = 3;
                                            break;

                                            case ("Symmetry") :
                                                newrecord.Type = 4;
                                            break;

                                            default:
                                                newrecord.Type = 0;
                                            break;
                                        
                                        }


                                    }


                                    // Assigned on every pass of the loop, so after the last pass
                                    // BandCount equals the total number of true flags, e.g. 3 for
                                    // the example above.
                                    newrecord.BandCount = t;
                                }

                                // With no true flags, bands is empty and BandList becomes an empty
                                // string.
                                newrecord.BandList = string.Join(",", bands);

                                list1.Add(newrecord);

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Load S05 Error : " + e.Message);
                }
                return list1;
            }
        }


        /// <summary>
        /// Replaces the whole content of tableName with the given records: the DELETE and every
        /// INSERT run in one transaction. If any step throws, the transaction is disposed without
        /// Commit, so none of the changes are kept and the table keeps its earlier rows.
        /// </summary>
        public void AddProtocolDesign(string filename, List<ProtocolRpt> protocolrptlist, string tableName) {

            if (Globals.onlinedemo) { return; }
            SQLiteConnection conn;
            SQLiteCommand cmd;

            conn = new SQLiteConnection("Data Source=" + filename + ";");
            cmd = new SQLiteCommand(conn);
            try
            {
                conn.Open();

                using (SQLiteTransaction tran = conn.BeginTransaction())
                {


                    // Clearing first makes the table match protocolrptlist, so an empty list
                    // leaves the table empty.
                    cmd.CommandText = "DELETE FROM " + tableName + ";";
                    cmd.ExecuteNonQuery();

                    foreach (ProtocolRpt record in protocolrptlist)
                    {

                        cmd.CommandText = "INSERT INTO " + tableName + " (type,location,band,value,b1,b2,bandid) VALUES (@type,@location,@band,@value,@b1,@b2,@bandid);";
                        // The same command object is reused for every row, so the previous row's
                        // parameters must be cleared. Otherwise AddWithValue would add a second
                        // set of parameters with the same names.
                        cmd.Parameters.Clear();
                        // Null strings are stored as empty strings rather than NULL.
                        cmd.Parameters.AddWithValue("@type", record.Type ?? string.Empty);
                        cmd.Parameters.AddWithValue("@location", record.Location ?? string.Empty);
                        cmd.Parameters.AddWithValue("@band", record.Band ?? string.Empty);
                        cmd.Parameters.AddWithValue("@value", record.Value);
                        cmd.Parameters.AddWithValue("@b1", record.Index1);
                        cmd.Parameters.AddWithValue("@b2", record.Index2);
                        cmd.Parameters.AddWithValue("@bandid", record.BandID);
                        cmd.ExecuteNonQuery();

                    }


                    // Until Commit runs, none of the delete or insert steps are kept.
                    tran.Commit();

                }

                conn.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error in AddProtocolDesign : " + e.Message);
            }
        }


        /// <summary>
        /// Appends each ProtocolList as a new row in one transaction without deleting anything
        /// first, so saving the same list twice stores every record twice. Band flags are written
        /// as 0 or 1 through AddExtProtocolParameters.
        /// </summary>
        public void SaveExtProtocolData(string filename, List<ProtocolList> protocolrptlist, string tableName)
        {

            if (Globals.onlinedemo) { return; }
            SQLiteConnection conn;
            SQLiteCommand cmd;

            conn = new SQLiteConnection("Data Source=" + filename + ";");
            cmd = new SQLiteCommand(conn);

            try
            {
                conn.Open();

                using (SQLiteTransaction tran = conn.BeginTransaction())
                {

                    foreach (ProtocolList record in protocolrptlist)
                    {

                        cmd.CommandText = "INSERT INTO " + tableName + " (type,location,band,value,b1,b2,bandid,delta,theta,alpha,alpha1,alpha2,beta,beta1,beta2,beta3,hbeta) VALUES (@type,@location,@band,@value,@b1,@b2,@bandid,@delta,@theta,@alpha,@alpha1,@alpha2,@beta,@beta1,@beta2,@beta3,@hbeta);";
                        // AddExtProtocolParameters clears the reused command's parameters first,
                        // so each row is bound with its own values only.
                        AddExtProtocolParameters(cmd, record);
                        cmd.ExecuteNonQuery();

                    }


                    tran.Commit();

                }

                conn.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error in AddProtocolDesignEXT : " + e.Message);
            }
        }



        /// <summary>
        /// Runs sql and expects eight columns in the order type, location, band, value, b1, b2,
        /// bandid, rowid. The four integer columns are read with GetInt16.
        /// </summary>
        public List<ProtocolRpt> GetProtocolFile(string filename,string sql)
        {

            List<ProtocolRpt> list1 = new List<ProtocolRpt>();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {

                                ProtocolRpt newrecord = new ProtocolRpt();
                                newrecord.Type = rdr.GetString(0);
                                newrecord.Location = rdr.GetString(1);
                                newrecord.Band = rdr.GetString(2);
                                newrecord.Value = rdr.GetDouble(3);
                                newrecord.Index1 = rdr.GetInt16(4);
                                newrecord.Index2 = rdr.GetInt16(5);
                                newrecord.BandID = rdr.GetInt16(6);
                                newrecord.RowID = rdr.GetInt16(7);

                                list1.Add(newrecord);

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Error in GetProtocolFile : " + e.Message);
                }
                return list1;
            }
        }


        /// <summary>
        /// Reads every row of protocolext, with column 0 as RowID and columns 8 to 17 as the ten
        /// band flags. Each true flag adds a short label to Bands, joined by " : " in column order:
        /// Delta and Alpha1 set give "D : A1", and no flags give an empty string.
        /// </summary>
        public List<ProtocolList> GetExtProtocolFile(string filename)
        {

            List<ProtocolList> list1 = new List<ProtocolList>();
            string sql = "SELECT * FROM protocolext";

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                List<string> bands = new List<string>();
                                ProtocolList newrecord = new ProtocolList();
                                newrecord.RowID = rdr.GetInt32(0);
                                newrecord.Type = rdr.GetString(1);
                                newrecord.Location = rdr.GetString(2);
                                newrecord.Band = rdr.GetString(3);
                                newrecord.Value = rdr.GetDouble(4);
                                newrecord.Index1 = rdr.GetInt16(5);
                                newrecord.Index2 = rdr.GetInt16(6);
                                newrecord.BandID = rdr.GetInt16(7);
                                newrecord.Delta = rdr.GetBoolean(8);
                                if (newrecord.Delta) { bands.Add("D"); }
                                newrecord.Theta = rdr.GetBoolean(9);
                                if (newrecord.Theta) { bands.Add("T"); }
                                newrecord.Alpha = rdr.GetBoolean(10);
                                if (newrecord.Alpha) { bands.Add("A"); }
                                newrecord.Alpha1 = rdr.GetBoolean(11);
                                if (newrecord.Alpha1) { bands.Add("A1"); }
                                newrecord.Alpha2 = rdr.GetBoolean(12);
                                if (newrecord.Alpha2) { bands.Add("A2"); }
                                newrecord.Beta = rdr.GetBoolean(13);
                                if (newrecord.Beta) { bands.Add("B"); }
                                newrecord.Beta1 = rdr.GetBoolean(14);
                                if (newrecord.Beta1) { bands.Add("B1"); }
                                newrecord.Beta2 = rdr.GetBoolean(15);
                                if (newrecord.Beta2) { bands.Add("B2"); }
                                newrecord.Beta3 = rdr.GetBoolean(16);
                                if (newrecord.Beta3) { bands.Add("B3"); }
                                newrecord.Hbeta = rdr.GetBoolean(17);
                                if (newrecord.Hbeta) { bands.Add("HBeta"); }
                                newrecord.Bands = string.Join(" : ", bands.ToArray()); 

                                list1.Add(newrecord);

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Error in GetProtocolFile : " + e.Message);
                }
                return list1;
            }
        }


        /// <summary>
        /// Inserts a single ProtocolList as one new row of tableName inside its own transaction. It
        /// uses the same column list and parameter binding as SaveExtProtocolData.
        /// </summary>
        public void SaveExtProtocolRecord(string filename, ProtocolList item, string tableName)
        {

            if (Globals.onlinedemo) { return; }
            SQLiteConnection conn;
            SQLiteCommand cmd;

            conn = new SQLiteConnection("Data Source=" + filename + ";");
            cmd = new SQLiteCommand(conn);

            try
            {
                conn.Open();

                using (SQLiteTransaction tran = conn.BeginTransaction())
                {

                        cmd.CommandText = "INSERT INTO " + tableName + " (type,location,band,value,b1,b2,bandid,delta,theta,alpha,alpha1,alpha2,beta,beta1,beta2,beta3,hbeta) VALUES (@type,@location,@band,@value,@b1,@b2,@bandid,@delta,@theta,@alpha,@alpha1,@alpha2,@beta,@beta1,@beta2,@beta3,@hbeta);";
                        AddExtProtocolParameters(cmd, item);
                        cmd.ExecuteNonQuery();
                    
                    tran.Commit();
                }

                conn.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error in SaveExtProtocolRecord : " + e.Message);
            }
        }


        /// <summary>
        /// Overwrites the protocolext row whose rowid equals item.RowID, as filled by
        /// GetExtProtocolFile, with the item's type, location, b1, b2 and ten band flags. band,
        /// value and bandid are not in the SET list and keep their stored values, and a rowid that
        /// matches no row changes nothing without raising an error.
        /// </summary>
        public void UpdateExtProtocolRecord(string filename, ProtocolList item)
        {

            if (Globals.onlinedemo) { return; }
            SQLiteConnection conn;
            SQLiteCommand cmd;

            conn = new SQLiteConnection("Data Source=" + filename + ";");
            cmd = new SQLiteCommand(conn);

            try
            {
                conn.Open();

                using (SQLiteTransaction tran = conn.BeginTransaction())
                {

                    // Matching on rowid limits the update to at most one row.
                    cmd.CommandText = "UPDATE protocolext SET type = @type, location = @location,b1 = @b1,b2 = @b2,delta = @delta,theta = @theta,alpha = @alpha,alpha1 = @alpha1,alpha2 = @alpha2,beta = @beta,beta1 = @beta1,beta2 = @beta2,beta3 = @beta3,hbeta = @hbeta where rowid = @rowid;";
                    // Parameters are added once without clearing, because this command runs a
                    // single statement.
                    cmd.Parameters.AddWithValue("@type", item.Type ?? string.Empty);
                    cmd.Parameters.AddWithValue("@location", item.Location ?? string.Empty);
                    cmd.Parameters.AddWithValue("@b1", item.Index1);
                    cmd.Parameters.AddWithValue("@b2", item.Index2);
                    // Convert.ToInt16 turns true into 1 and false into 0, which GetBoolean reads
                    // back in GetExtProtocolFile.
                    cmd.Parameters.AddWithValue("@delta", Convert.ToInt16(item.Delta));
                    cmd.Parameters.AddWithValue("@theta", Convert.ToInt16(item.Theta));
                    cmd.Parameters.AddWithValue("@alpha", Convert.ToInt16(item.Alpha));
                    cmd.Parameters.AddWithValue("@alpha1", Convert.ToInt16(item.Alpha1));
                    cmd.Parameters.AddWithValue("@alpha2", Convert.ToInt16(item.Alpha2));
                    cmd.Parameters.AddWithValue("@beta", Convert.ToInt16(item.Beta));
                    cmd.Parameters.AddWithValue("@beta1", Convert.ToInt16(item.Beta1));
                    cmd.Parameters.AddWithValue("@beta2", Convert.ToInt16(item.Beta2));
                    cmd.Parameters.AddWithValue("@beta3", Convert.ToInt16(item.Beta3));
                    cmd.Parameters.AddWithValue("@hbeta", Convert.ToInt16(item.Hbeta));
                    cmd.Parameters.AddWithValue("@rowid", item.RowID);
                    cmd.ExecuteNonQuery();

                    tran.Commit();
                }

                conn.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error in UpdateExtProtocolRecord : " + e.Message);
            }
        }


        /// <summary>
        /// Binds the seventeen parameters of the INSERT used by SaveExtProtocolData and
        /// SaveExtProtocolRecord; the names must match the placeholders in that statement. It
        /// clears the collection first, so it can be called once per row on a reused command.
        /// </summary>
        private void AddExtProtocolParameters(SQLiteCommand cmd, ProtocolList item)
        {
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@type", item.Type ?? string.Empty);
            cmd.Parameters.AddWithValue("@location", item.Location ?? string.Empty);
            cmd.Parameters.AddWithValue("@band", item.Band ?? string.Empty);
            cmd.Parameters.AddWithValue("@value", item.Value);
            cmd.Parameters.AddWithValue("@b1", item.Index1);
            cmd.Parameters.AddWithValue("@b2", item.Index2);
            cmd.Parameters.AddWithValue("@bandid", item.BandID);
            cmd.Parameters.AddWithValue("@delta", Convert.ToInt16(item.Delta));
            cmd.Parameters.AddWithValue("@theta", Convert.ToInt16(item.Theta));
            cmd.Parameters.AddWithValue("@alpha", Convert.ToInt16(item.Alpha));
            cmd.Parameters.AddWithValue("@alpha1", Convert.ToInt16(item.Alpha1));
            cmd.Parameters.AddWithValue("@alpha2", Convert.ToInt16(item.Alpha2));
            cmd.Parameters.AddWithValue("@beta", Convert.ToInt16(item.Beta));
            cmd.Parameters.AddWithValue("@beta1", Convert.ToInt16(item.Beta1));
            cmd.Parameters.AddWithValue("@beta2", Convert.ToInt16(item.Beta2));
            cmd.Parameters.AddWithValue("@beta3", Convert.ToInt16(item.Beta3));
            cmd.Parameters.AddWithValue("@hbeta", Convert.ToInt16(item.Hbeta));
        }


        /// <summary>
        /// Maps only the first three columns of each result row to Type, Location and Band; Value
        /// and the index fields keep their defaults.
        /// </summary>
        public List<ProtocolRpt> LoadCSV(string filename, string sql)
        {

            List<ProtocolRpt> list1 = new List<ProtocolRpt>();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ProtocolRpt newrecord = new ProtocolRpt();
                                newrecord.Type = rdr.GetString(0);
                                newrecord.Location = rdr.GetString(1);
                                newrecord.Band = rdr.GetString(2);

                                list1.Add(newrecord);

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadFFTProtocol Error : " + e.Message);
                }
                return list1;
            }
        }


        /// <summary>
        /// Like LoadCSV, but also reads a double from column 3 into Value, so sql must return at
        /// least four columns.
        /// </summary>
        public List<ProtocolRpt> LoadCSV2(string filename, string sql)
        {

            List<ProtocolRpt> list1 = new List<ProtocolRpt>();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ProtocolRpt newrecord = new ProtocolRpt();
                                newrecord.Type = rdr.GetString(0);
                                newrecord.Location = rdr.GetString(1);
                                newrecord.Band = rdr.GetString(2);
                                newrecord.Value = rdr.GetDouble(3);

                                list1.Add(newrecord);

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadFFTProtocol Error : " + e.Message);
                }
                return list1;
            }
        }


        /// <summary>
        /// Builds ProtocolList records from type and location in columns 0 and 1 and ten boolean
        /// flags in columns 2 to 11, in the same Delta-to-Hbeta order used elsewhere. Unlike
        /// GetExtProtocolFile, it leaves the Bands summary text unfilled.
        /// </summary>
        public List<ProtocolList> LoadCSV3(string filename, string sql)
        {

            List<ProtocolList> list1 = new List<ProtocolList>();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                ProtocolList newrecord = new ProtocolList();
                                newrecord.Type = rdr.GetString(0);
                                newrecord.Location = rdr.GetString(1);
                                newrecord.Delta = rdr.GetBoolean(2);
                                newrecord.Theta = rdr.GetBoolean(3);
                                newrecord.Alpha = rdr.GetBoolean(4);
                                newrecord.Alpha1 = rdr.GetBoolean(5);
                                newrecord.Alpha2 = rdr.GetBoolean(6);
                                newrecord.Beta = rdr.GetBoolean(7);
                                newrecord.Beta1 = rdr.GetBoolean(8);
                                newrecord.Beta2 = rdr.GetBoolean(9);
                                newrecord.Beta3 = rdr.GetBoolean(10);
                                newrecord.Hbeta = rdr.GetBoolean(11);
                                list1.Add(newrecord);

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadFFTProtocol Error : " + e.Message);
                }
                return list1;
            }
        }



        /// <summary>
        /// Returns each location that appears in more than one row of the power table, once per
        /// location: rows Fz, Fz, Cz give a list holding only "Fz". An empty result means either no
        /// duplicates or a failed query, and only the message box tells the two apart.
        /// </summary>
        public List<string> FindPowerDuplicates(string filename)
        {

            List<string> list1 = new List<string>();
            string sql = "SELECT location FROM power GROUP BY location HAVING COUNT(rowid) > 1";

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + filename + ";"))
            {
                try
                {

                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                list1.Add(rdr.GetString(0));

                            }
                        }
                    }

                    conn.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("LoadFFTProtocol Error : " + e.Message);
                }
            }
            // Unlike the other loaders, the return comes after the using block, so the connection
            // is already disposed when the list is returned.
            return list1;
        }


    }
}
