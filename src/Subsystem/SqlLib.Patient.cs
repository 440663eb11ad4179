/*
 * Database helpers on SqlLib for patient data held in SQLite files under Globals.dbPath.
 * RestoreProtocolTables copies patient rows, and patienteeg rows when LPR has that table, from
 * LPR.db into the Patient databases, each in its own connection and TransactionScope, and reports
 * errors in message boxes instead of throwing. FFTbands reads a maxtab table picked by a suffix
 * into MetricView objects. GetStringcolumnToList returns the first column of any query as strings.
 * None of these methods keeps state on the instance; each opens and closes its own connection.
 */
namespace Subsystem
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Transactions;
    using System.Windows.Forms;

    public partial class SqlLib
    {

        public void RestoreProtocolTables()
        {
            if (Directory.Exists(Globals.paths[0x530]))
            {
                // Creating the folder first means IsDirectoryEmpty is always given an existing
                // path; CreateDirectory does nothing if the folder is already there.
                Directory.CreateDirectory(Globals.dbPath + "Patient");
                if (!this.IsDirectoryEmpty(Globals.dbPath + "Patient"))
                {
                    // First block: rebuilds the patient table of PatientData.db from LPR.patient.
                    using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Globals.dbPath + @"\Patient\PatientData.db"))
                    {
                        try
                        {
                            connection.Open();
                            using (TransactionScope scope = new TransactionScope())
                            {
                                SQLiteCommand command = new SQLiteCommand(connection);
                                // Attaching LPR.db lets the statements below refer to its tables
                                // as LPR.name on this same connection.
                                command.CommandText = @"attach database """ + Globals.dbPath + @"\LPR.db"" as LPR";
                                command.ExecuteScalar();
                                command.CommandText = "begin";
                                command.ExecuteScalar();
                                command.CommandText = "drop table if exists patient_fake";
                                command.ExecuteScalar();
                                // The ID<0 filter copies patient's column layout into
                                // patient_fake, along with only those rows whose ID is negative.
                                command.CommandText = "create table patient_fake as select * from patient where ID<0";
                                command.ExecuteScalar();
                                // Only these eight columns come from LPR; every other column of
                                // patient_fake, ID included, is left null for the inserted rows.
                                command.CommandText = "insert into patient_fake(PatientID,InternalPatientId,FirstName,LastName,Birthday,AccessNum, MRNum, RecDate) select PatientID,InternalPatientId,FirstName,LastName,Birthday,AccessNum, MRNum, RecDate from LPR.patient";
                                command.ExecuteScalar();
                                command.CommandText = "select count(*) from patient_fake";
                                // The swap happens only when patient_fake holds at least one row.
                                // If LPR.patient is empty, the existing patient table is kept, and
                                // patient_fake stays until the next run drops it.
                                if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                                {
                                    command.CommandText = "drop table if exists patient";
                                    command.ExecuteScalar();
                                    command.CommandText = "alter table patient_fake rename to patient";
                                    command.ExecuteScalar();
                                }
                                // This closes the explicit begin above, so the drop and the rename
                                // are committed together.
                                command.CommandText = "commit";
                                command.ExecuteScalar();
                                scope.Complete();
                            }
                            connection.Close();
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("Error : at restoring patient table of DB: " + exception.Message);
                        }
                    }

                    // Second block: works on the database file named by Globals.paths[0x532] in
                    // the same Patient folder.
                    using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Globals.dbPath + @"\Patient\" + Globals.paths[0x532]))
                    {
                        try
                        {
                            connection.Open();
                            using (TransactionScope scope = new TransactionScope())
                            {
                                SQLiteCommand command = new SQLiteCommand(connection);
                                command.CommandText = @"attach database """ + Globals.dbPath + @"\LPR.db"" as LPR";
                                command.ExecuteScalar();
                                // Yields 1 when LPR has a patienteeg table and null when it does
                                // not; Convert.ToInt32 turns that null into 0, so the copy is
                                // skipped.
                                command.CommandText = "select 1 from LPR.sqlite_master where type='table' and name='patienteeg'";
                                if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                                {
                                    command.CommandText = "create table if not exists patienteeg( id INTEGER PRIMARY KEY AUTOINCREMENT, patientid INTEGER, filename nvarchar2(64), recdate DateTime, NumberPages INTEGER, NumberChannels INTEGER, FilterSettings nvarchar2(10), isdiff BOOL)";
                                    command.ExecuteScalar();
                                    // Rows are appended to any already in patienteeg. id is left
                                    // out so AUTOINCREMENT gives each copied row a new key.
                                    command.CommandText = "insert into patienteeg(patientid, filename, recdate, NumberPages, NumberChannels, FilterSettings, isdiff) select patientid, filename, recdate, NumberPages, NumberChannels, FilterSettings, isdiff from LPR.patienteeg";
                                    command.ExecuteScalar();
                                }
                                scope.Complete();
                            }
                            connection.Close();
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("Error : at restoring patient table of DB: " + exception.Message);
                        }
                    }

                    // Shown after both blocks whether or not either of them reported an error.
                    MessageBox.Show(Globals.paths[0x533], Globals.paths[0x906], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Returns one MetricView per row of the table named maxtab plus aORb, leaving out the AVG
        /// location and rows where hbeta is zero; for example, aORb "a" reads maxtaba. The suffix
        /// is concatenated into the SQL, so it is checked first: any character other than a letter,
        /// digit or underscore returns the empty list, while a null or empty suffix reads maxtab
        /// itself.
        /// </summary>
        public List<MetricView> FFTbands(string aORb)
        {
            List<MetricView> list = new List<MetricView>();

            foreach (char ch in aORb ?? string.Empty)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                {
                    return list;
                }
            }

            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Globals.dbPath + @"\Patient\PatientData.db"))
            {
                connection.Open();
                // Columns are read by position, so this select list must match the indexes below.
                // A null in any numeric column makes GetDouble throw, which ends reading and
                // leaves the rows gathered so far in the list.
                using (SQLiteCommand command = new SQLiteCommand("select location,delta,theta,alpha,alpha1,alpha2,beta,beta1,beta2,beta3,hbeta from maxtab" + aORb + " where location <>'AVG' and hbeta<>0", connection))
                {
                    try
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                MetricView item = new MetricView
                                {
                                    Location = reader.GetString(0),
                                    Delta = reader.GetDouble(1),
                                    Theta = reader.GetDouble(2),
                                    Alpha = reader.GetDouble(3),
                                    Alpha1 = reader.GetDouble(4),
                                    Alpha2 = reader.GetDouble(5),
                                    Beta = reader.GetDouble(6),
                                    Beta1 = reader.GetDouble(7),
                                    Beta2 = reader.GetDouble(8),
                                    Beta3 = reader.GetDouble(9),
                                    Hbeta = reader.GetDouble(10)
                                };
                                list.Add(item);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // After the error box the method still returns the list, which may hold
                        // only part of the table.
                        MessageBox.Show("Error : at creating metrics: " + exception);
                    }
                }
                connection.Close();
            }
            return list;
        }

        /// <summary>
        /// Runs sql against the file whose path is Globals.dbPath followed directly by filename; no
        /// separator is inserted, so filename must supply it, for example
        /// @"\Patient\PatientData.db". Only column 0 is read, with GetString, so a null or non-text
        /// value there throws. The error box then appears, and the returned list keeps the rows
        /// read before the failure.
        /// </summary>
        public List<string> GetStringcolumnToList(string filename, string sql)
        {
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename);
            List<string> list = new List<string>();
            try
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(reader.GetString(0));
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error : at GetStringcolumnToList: " + exception.Message);
            }
            return list;
        }
    }
}
