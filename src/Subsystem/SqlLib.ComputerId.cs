/*
 * Writes one row of strings into the ComputerId table of a SQLite database file. It either updates
 * an existing row chosen by RowId or inserts a new one. Two variants share a flag. The first acts
 * only when LIB_ENABLED_OLD is true and fills ProgramCheck1 through ProgramCheck30. The second
 * acts only when the flag is false and fills ProgramCheck1 through ProgramCheck40, so the two
 * never both write under the same flag value. Each call opens its own connection, binds values
 * from the caller's array by position, runs one statement inside a transaction, commits it, and
 * passes any failure back unchanged.
 */
using System;
using System.Data.SQLite;
using System.Security;
using System.Windows;

namespace Subsystem
{
    public partial class SqlLib
    {
        /// <summary>
        /// Stores sName[1] through sName[30] into ProgramCheck1 through ProgramCheck30 of the file
        /// named by filename. The array must hold at least 31 elements, since index 30 is read; a
        /// shorter array throws IndexOutOfRangeException before the statement runs, and a null
        /// array throws NullReferenceException. A rowid above zero selects an update of that row;
        /// zero or below selects an insert.
        /// </summary>
        public void sCLinsert_001(string filename, string[] sName, int rowid)
        {
            // When the flag is false the whole body is skipped and the call returns silently;
            // nETinsert_001 is the variant that acts in that case.
            if (Dordanor_UserDefinitions.Globals.LIB_ENABLED_OLD)
            {
                // The data source is the plain concatenation of Globals.dbPath and filename with
                // nothing inserted between them. For example, dbPath "db\" and filename
                // "ids.sqlite" give db\ids.sqlite. So dbPath must already end with a separator or
                // filename must start with one.
                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source =" + Globals.dbPath + filename + ";Version=3;");
                // The command is tied to this connection. SQLite keeps one transaction per
                // connection, so the command runs inside the transaction begun below without being
                // given it explicitly.
                SQLiteCommand sc4 = new SQLiteCommand(m_dbConnection);

                try
                {
                    m_dbConnection.Open();
                    // Disposing the transaction without reaching Commit rolls it back. So if a
                    // value binding or the statement throws, no partial change stays in the file.
                    using (SQLiteTransaction tr4 = m_dbConnection.BeginTransaction())
                    {
                        // One parameter object per placeholder: pmt4 for @row, pmt5 for @table,
                        // and pmt6 through pmt35 for @col2 through @col31. The numbering is
                        // shifted so that pmtK carries @col(K-4) and later receives sName[K-5].
                        SQLiteParameter pmt4 = sc4.CreateParameter();
                        SQLiteParameter pmt5 = sc4.CreateParameter();
                        SQLiteParameter pmt6 = sc4.CreateParameter();
                        SQLiteParameter pmt7 = sc4.CreateParameter();
                        SQLiteParameter pmt8 = sc4.CreateParameter();
                        SQLiteParameter pmt9 = sc4.CreateParameter();
                        SQLiteParameter pmt10 = sc4.CreateParameter();
                        SQLiteParameter pmt11 = sc4.CreateParameter();
                        SQLiteParameter pmt12 = sc4.CreateParameter();
                        SQLiteParameter pmt13 = sc4.CreateParameter();
                        SQLiteParameter pmt14 = sc4.CreateParameter();
                        SQLiteParameter pmt15 = sc4.CreateParameter();
                        SQLiteParameter pmt16 = sc4.CreateParameter();
                        SQLiteParameter pmt17 = sc4.CreateParameter();
                        SQLiteParameter pmt18 = sc4.CreateParameter();
                        SQLiteParameter pmt19 = sc4.CreateParameter();
                        SQLiteParameter pmt20 = sc4.CreateParameter();
                        SQLiteParameter pmt21 = sc4.CreateParameter();
                        SQLiteParameter pmt22 = sc4.CreateParameter();
                        SQLiteParameter pmt23 = sc4.CreateParameter();
                        SQLiteParameter pmt24 = sc4.CreateParameter();
                        SQLiteParameter pmt25 = sc4.CreateParameter();
                        SQLiteParameter pmt26 = sc4.CreateParameter();
                        SQLiteParameter pmt27 = sc4.CreateParameter();
                        SQLiteParameter pmt28 = sc4.CreateParameter();
                        SQLiteParameter pmt29 = sc4.CreateParameter();
                        SQLiteParameter pmt30 = sc4.CreateParameter();
                        SQLiteParameter pmt31 = sc4.CreateParameter();
                        SQLiteParameter pmt32 = sc4.CreateParameter();
                        SQLiteParameter pmt33 = sc4.CreateParameter();
                        SQLiteParameter pmt34 = sc4.CreateParameter();
                        SQLiteParameter pmt35 = sc4.CreateParameter();

                        // These names must match the placeholders in the SQL text exactly,
                        // including the @ prefix. Renaming one side without the other breaks the
                        // link between that column and its array value.
                        pmt4.ParameterName = "@row";
                        pmt5.ParameterName = "@table";
                        pmt6.ParameterName = "@col2";
                        pmt7.ParameterName = "@col3";
                        pmt8.ParameterName = "@col4";
                        pmt9.ParameterName = "@col5";
                        pmt10.ParameterName = "@col6";
                        pmt11.ParameterName = "@col7";
                        pmt12.ParameterName = "@col8";
                        pmt13.ParameterName = "@col9";
                        pmt14.ParameterName = "@col10";
                        pmt15.ParameterName = "@col11";
                        pmt16.ParameterName = "@col12";
                        pmt17.ParameterName = "@col13";
                        pmt18.ParameterName = "@col14";
                        pmt19.ParameterName = "@col15";
                        pmt20.ParameterName = "@col16";
                        pmt21.ParameterName = "@col17";
                        pmt22.ParameterName = "@col18";
                        pmt23.ParameterName = "@col19";
                        pmt24.ParameterName = "@col20";
                        pmt25.ParameterName = "@col21";
                        pmt26.ParameterName = "@col22";
                        pmt27.ParameterName = "@col23";
                        pmt28.ParameterName = "@col24";
                        pmt29.ParameterName = "@col25";
                        pmt30.ParameterName = "@col26";
                        pmt31.ParameterName = "@col27";
                        pmt32.ParameterName = "@col28";
                        pmt33.ParameterName = "@col29";
                        pmt34.ParameterName = "@col30";
                        pmt35.ParameterName = "@col31";

                        // Each parameter is matched to its placeholder by name, so the order of
                        // these Add calls does not decide which column gets which value.
                        sc4.Parameters.Add(pmt4);
                        sc4.Parameters.Add(pmt5);
                        sc4.Parameters.Add(pmt6);
                        sc4.Parameters.Add(pmt7);
                        sc4.Parameters.Add(pmt8);
                        sc4.Parameters.Add(pmt9);
                        sc4.Parameters.Add(pmt10);
                        sc4.Parameters.Add(pmt11);
                        sc4.Parameters.Add(pmt12);
                        sc4.Parameters.Add(pmt13);
                        sc4.Parameters.Add(pmt14);
                        sc4.Parameters.Add(pmt15);
                        sc4.Parameters.Add(pmt16);
                        sc4.Parameters.Add(pmt17);
                        sc4.Parameters.Add(pmt18);
                        sc4.Parameters.Add(pmt19);
                        sc4.Parameters.Add(pmt20);
                        sc4.Parameters.Add(pmt21);
                        sc4.Parameters.Add(pmt22);
                        sc4.Parameters.Add(pmt23);
                        sc4.Parameters.Add(pmt24);
                        sc4.Parameters.Add(pmt25);
                        sc4.Parameters.Add(pmt26);
                        sc4.Parameters.Add(pmt27);
                        sc4.Parameters.Add(pmt28);
                        sc4.Parameters.Add(pmt29);
                        sc4.Parameters.Add(pmt30);
                        sc4.Parameters.Add(pmt31);
                        sc4.Parameters.Add(pmt32);
                        sc4.Parameters.Add(pmt33);
                        sc4.Parameters.Add(pmt34);
                        sc4.Parameters.Add(pmt35);

                        // A positive rowid targets an existing row, whose ProgramCheck columns are
                        // overwritten in place. If no row has that RowId, the update affects zero
                        // rows and nothing is inserted. Because the count from ExecuteNonQuery is
                        // discarded, the caller is not told.
                        if (rowid > 0)
                        {
                            // Column N takes @col(N+1). For example, ProgramCheck1 = @col2, which
                            // pmt6 fills with sName[1], and ProgramCheck30 = @col31, filled by
                            // pmt35 with sName[30]. Only @row in the WHERE clause picks the row.
                            sc4.CommandText = "UPDATE [ComputerId] SET [ProgramCheck1] = @col2, [ProgramCheck2] = @col3, [ProgramCheck3] = @col4, [ProgramCheck4] = @col5, [ProgramCheck5] = @col6, [ProgramCheck6] = @col7, [ProgramCheck7] = @col8, [ProgramCheck8] = @col9, [ProgramCheck9] = @col10, [ProgramCheck10] = @col11, [ProgramCheck11] = @col12,[ProgramCheck12] = @col13, [ProgramCheck13] = @col14, [ProgramCheck14] = @col15, [ProgramCheck15] = @col16, [ProgramCheck16] = @col17, [ProgramCheck17] = @col18, [ProgramCheck18] = @col19, [ProgramCheck19] = @col20, [ProgramCheck20] = @col21, [ProgramCheck21] = @col22, [ProgramCheck22] = @col23,[ProgramCheck23] = @col24, [ProgramCheck24] = @col25, [ProgramCheck25] = @col26, [ProgramCheck26] = @col27, [ProgramCheck27] = @col28, [ProgramCheck28] = @col29, [ProgramCheck29] = @col30, [ProgramCheck30] = @col31 WHERE [RowId] = @row";
                        }
                        else
                        {
                            // The insert lists the same thirty columns in the same order with the
                            // same placeholders, so an array index lands in the same column
                            // whichever branch runs. The new row's RowId is not taken from rowid.
                            sc4.CommandText = "INSERT INTO [ComputerId] ([ProgramCheck1], [ProgramCheck2], [ProgramCheck3], [ProgramCheck4], [ProgramCheck5], [ProgramCheck6], [ProgramCheck7], [ProgramCheck8], [ProgramCheck9], [ProgramCheck10], [ProgramCheck11], [ProgramCheck12], [ProgramCheck13], [ProgramCheck14], [ProgramCheck15], [ProgramCheck16], [ProgramCheck17], [ProgramCheck18], [ProgramCheck19], [ProgramCheck20], [ProgramCheck21], [ProgramCheck22], [ProgramCheck23], [ProgramCheck24], [ProgramCheck25], [ProgramCheck26], [ProgramCheck27], [ProgramCheck28], [ProgramCheck29], [ProgramCheck30]) VALUES (@col2, @col3, @col4, @col5, @col6, @col7, @col8, @col9, @col10, @col11, @col12, @col13, @col14, @col15, @col16, @col17,@col18, @col19, @col20, @col21, @col22, @col23, @col24, @col25, @col26, @col27, @col28, @col29, @col30, @col31)";
                        }
                        // Values are assigned after the command text is chosen but before
                        // execution, which is when they are read. @row gets rowid in both
                        // branches, but only the UPDATE text refers to it.
                        pmt4.Value = rowid;
                        // sName[0] goes to @table. The ProgramCheck values start at sName[1], so
                        // index 0 never reaches a ProgramCheck column.
                        pmt5.Value = sName[0];
                        pmt6.Value = sName[1];
                        pmt7.Value = sName[2];
                        pmt8.Value = sName[3];
                        pmt9.Value = sName[4];
                        pmt10.Value = sName[5];
                        pmt11.Value = sName[6];
                        pmt12.Value = sName[7];
                        pmt13.Value = sName[8];
                        pmt14.Value = sName[9];
                        pmt15.Value = sName[10];
                        pmt16.Value = sName[11];
                        pmt17.Value = sName[12];
                        pmt18.Value = sName[13];
                        pmt19.Value = sName[14];
                        pmt20.Value = sName[15];
                        pmt21.Value = sName[16];
                        pmt22.Value = sName[17];
                        pmt23.Value = sName[18];
                        pmt24.Value = sName[19];
                        pmt25.Value = sName[20];
                        pmt26.Value = sName[21];
                        pmt27.Value = sName[22];
                        pmt28.Value = sName[23];
                        pmt29.Value = sName[24];
                        pmt30.Value = sName[25];
                        pmt31.Value = sName[26];
                        pmt32.Value = sName[27];
                        pmt33.Value = sName[28];
                        pmt34.Value = sName[29];
                        // sName[30] is the highest index read, which is why the array needs 31 or
                        // more elements. Elements past index 30 are ignored.
                        pmt35.Value = sName[30];

                        // Runs the single UPDATE or INSERT. An SQLite error, such as a missing
                        // ComputerId table, a missing column or a locked file, throws here and
                        // skips Commit.
                        sc4.ExecuteNonQuery();
                        // The change becomes durable in the file only at Commit. Leaving the using
                        // block then disposes an already committed transaction, which has no
                        // further effect.
                        tr4.Commit();
                    }
                    m_dbConnection.Close();
                }
                catch
                {
                    // A bare throw rethrows the original exception with its stack trace intact.
                    // Callers see the indexing or SQLite error exactly as raised, after the using
                    // block has rolled back any uncommitted work.
                    throw;
                }
            }
        }

        /// <summary>
        /// Performs the same write as sCLinsert_001 but for forty columns: sName[1] through
        /// sName[40] go into ProgramCheck1 through ProgramCheck40, so the array needs at least 41
        /// elements. It acts only when LIB_ENABLED_OLD is false, the opposite condition to the
        /// other variant.
        /// </summary>
        public void nETinsert_001(string filename, string[] sName, int rowid)
        {
            // The test is negated: with the flag true, this call returns without opening the file.
            if (!Dordanor_UserDefinitions.Globals.LIB_ENABLED_OLD)
            {
                // The same path rule applies as in the other variant: dbPath and filename are
                // joined with nothing between them.
                SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source =" + Globals.dbPath + filename + ";Version=3;");
                SQLiteCommand sc4 = new SQLiteCommand(m_dbConnection);

                try
                {
                    m_dbConnection.Open();
                    // Rollback on disposal applies here too, so a throw before Commit leaves the
                    // file unchanged.
                    using (SQLiteTransaction tr4 = m_dbConnection.BeginTransaction())
                    {
                        // There are forty-two parameters: pmt4 for @row, pmt5 for @table, and pmt6
                        // through pmt45 for @col2 through @col41. The same shift holds as before,
                        // so pmtK later gets sName[K-5].
                        SQLiteParameter pmt4 = sc4.CreateParameter();
                        SQLiteParameter pmt5 = sc4.CreateParameter();
                        SQLiteParameter pmt6 = sc4.CreateParameter();
                        SQLiteParameter pmt7 = sc4.CreateParameter();
                        SQLiteParameter pmt8 = sc4.CreateParameter();
                        SQLiteParameter pmt9 = sc4.CreateParameter();
                        SQLiteParameter pmt10 = sc4.CreateParameter();
                        SQLiteParameter pmt11 = sc4.CreateParameter();
                        SQLiteParameter pmt12 = sc4.CreateParameter();
                        SQLiteParameter pmt13 = sc4.CreateParameter();
                        SQLiteParameter pmt14 = sc4.CreateParameter();
                        SQLiteParameter pmt15 = sc4.CreateParameter();
                        SQLiteParameter pmt16 = sc4.CreateParameter();
                        SQLiteParameter pmt17 = sc4.CreateParameter();
                        SQLiteParameter pmt18 = sc4.CreateParameter();
                        SQLiteParameter pmt19 = sc4.CreateParameter();
                        SQLiteParameter pmt20 = sc4.CreateParameter();
                        SQLiteParameter pmt21 = sc4.CreateParameter();
                        SQLiteParameter pmt22 = sc4.CreateParameter();
                        SQLiteParameter pmt23 = sc4.CreateParameter();
                        SQLiteParameter pmt24 = sc4.CreateParameter();
                        SQLiteParameter pmt25 = sc4.CreateParameter();
                        SQLiteParameter pmt26 = sc4.CreateParameter();
                        SQLiteParameter pmt27 = sc4.CreateParameter();
                        SQLiteParameter pmt28 = sc4.CreateParameter();
                        SQLiteParameter pmt29 = sc4.CreateParameter();
                        SQLiteParameter pmt30 = sc4.CreateParameter();
                        SQLiteParameter pmt31 = sc4.CreateParameter();
                        SQLiteParameter pmt32 = sc4.CreateParameter();
                        SQLiteParameter pmt33 = sc4.CreateParameter();
                        SQLiteParameter pmt34 = sc4.CreateParameter();
                        SQLiteParameter pmt35 = sc4.CreateParameter();
                        SQLiteParameter pmt36 = sc4.CreateParameter();
                        SQLiteParameter pmt37 = sc4.CreateParameter();
                        SQLiteParameter pmt38 = sc4.CreateParameter();
                        SQLiteParameter pmt39 = sc4.CreateParameter();
                        SQLiteParameter pmt40 = sc4.CreateParameter();
                        SQLiteParameter pmt41 = sc4.CreateParameter();
                        SQLiteParameter pmt42 = sc4.CreateParameter();
                        SQLiteParameter pmt43 = sc4.CreateParameter();
                        SQLiteParameter pmt44 = sc4.CreateParameter();
                        SQLiteParameter pmt45 = sc4.CreateParameter();

                        pmt4.ParameterName = "@row";
                        pmt5.ParameterName = "@table";
                        pmt6.ParameterName = "@col2";
                        pmt7.ParameterName = "@col3";
                        pmt8.ParameterName = "@col4";
                        pmt9.ParameterName = "@col5";
                        pmt10.ParameterName = "@col6";
                        pmt11.ParameterName = "@col7";
                        pmt12.ParameterName = "@col8";
                        pmt13.ParameterName = "@col9";
                        pmt14.ParameterName = "@col10";
                        pmt15.ParameterName = "@col11";
                        pmt16.ParameterName = "@col12";
                        pmt17.ParameterName = "@col13";
                        pmt18.ParameterName = "@col14";
                        pmt19.ParameterName = "@col15";
                        pmt20.ParameterName = "@col16";
                        pmt21.ParameterName = "@col17";
                        pmt22.ParameterName = "@col18";
                        pmt23.ParameterName = "@col19";
                        pmt24.ParameterName = "@col20";
                        pmt25.ParameterName = "@col21";
                        pmt26.ParameterName = "@col22";
                        pmt27.ParameterName = "@col23";
                        pmt28.ParameterName = "@col24";
                        pmt29.ParameterName = "@col25";
                        pmt30.ParameterName = "@col26";
                        pmt31.ParameterName = "@col27";
                        pmt32.ParameterName = "@col28";
                        pmt33.ParameterName = "@col29";
                        pmt34.ParameterName = "@col30";
                        pmt35.ParameterName = "@col31";
                        // Placeholders @col32 through @col41 exist only in this variant and feed
                        // ProgramCheck31 through ProgramCheck40.
                        pmt36.ParameterName = "@col32";
                        pmt37.ParameterName = "@col33";
                        pmt38.ParameterName = "@col34";
                        pmt39.ParameterName = "@col35";
                        pmt40.ParameterName = "@col36";
                        pmt41.ParameterName = "@col37";
                        pmt42.ParameterName = "@col38";
                        pmt43.ParameterName = "@col39";
                        pmt44.ParameterName = "@col40";
                        pmt45.ParameterName = "@col41";

                        sc4.Parameters.Add(pmt4);
                        sc4.Parameters.Add(pmt5);
                        sc4.Parameters.Add(pmt6);
                        sc4.Parameters.Add(pmt7);
                        sc4.Parameters.Add(pmt8);
                        sc4.Parameters.Add(pmt9);
                        sc4.Parameters.Add(pmt10);
                        sc4.Parameters.Add(pmt11);
                        sc4.Parameters.Add(pmt12);
                        sc4.Parameters.Add(pmt13);
                        sc4.Parameters.Add(pmt14);
                        sc4.Parameters.Add(pmt15);
                        sc4.Parameters.Add(pmt16);
                        sc4.Parameters.Add(pmt17);
                        sc4.Parameters.Add(pmt18);
                        sc4.Parameters.Add(pmt19);
                        sc4.Parameters.Add(pmt20);
                        sc4.Parameters.Add(pmt21);
                        sc4.Parameters.Add(pmt22);
                        sc4.Parameters.Add(pmt23);
                        sc4.Parameters.Add(pmt24);
                        sc4.Parameters.Add(pmt25);
                        sc4.Parameters.Add(pmt26);
                        sc4.Parameters.Add(pmt27);
                        sc4.Parameters.Add(pmt28);
                        sc4.Parameters.Add(pmt29);
                        sc4.Parameters.Add(pmt30);
                        sc4.Parameters.Add(pmt31);
                        sc4.Parameters.Add(pmt32);
                        sc4.Parameters.Add(pmt33);
                        sc4.Parameters.Add(pmt34);
                        sc4.Parameters.Add(pmt35);
                        sc4.Parameters.Add(pmt36);
                        sc4.Parameters.Add(pmt37);
                        sc4.Parameters.Add(pmt38);
                        sc4.Parameters.Add(pmt39);
                        sc4.Parameters.Add(pmt40);
                        sc4.Parameters.Add(pmt41);
                        sc4.Parameters.Add(pmt42);
                        sc4.Parameters.Add(pmt43);
                        sc4.Parameters.Add(pmt44);
                        sc4.Parameters.Add(pmt45);

                        // The choice works as above: a positive rowid updates that row, and
                        // anything else inserts. An update of an absent RowId changes nothing and
                        // is not reported.
                        if (rowid > 0)
                        {
                            // The mapping continues the pattern: ProgramCheck31 = @col32 = pmt36 =
                            // sName[31], up to ProgramCheck40 = @col41 = pmt45 = sName[40]. The
                            // table must have all forty columns, or the statement fails at
                            // execution and the transaction is rolled back.
                            sc4.CommandText = "UPDATE [ComputerId] SET [ProgramCheck1] = @col2, [ProgramCheck2] = @col3, [ProgramCheck3] = @col4, [ProgramCheck4] = @col5, [ProgramCheck5] = @col6, [ProgramCheck6] = @col7, [ProgramCheck7] = @col8, [ProgramCheck8] = @col9, [ProgramCheck9] = @col10, [ProgramCheck10] = @col11, [ProgramCheck11] = @col12,[ProgramCheck12] = @col13, [ProgramCheck13] = @col14, [ProgramCheck14] = @col15, [ProgramCheck15] = @col16, [ProgramCheck16] = @col17, [ProgramCheck17] = @col18, [ProgramCheck18] = @col19, [ProgramCheck19] = @col20, [ProgramCheck20] = @col21, [ProgramCheck21] = @col22, [ProgramCheck22] = @col23,[ProgramCheck23] = @col24, [ProgramCheck24] = @col25, [ProgramCheck25] = @col26, [ProgramCheck26] = @col27, [ProgramCheck27] = @col28, [ProgramCheck28] = @col29, [ProgramCheck29] = @col30, [ProgramCheck30] = @col31, [ProgramCheck31] = @col32, [ProgramCheck32] = @col33, [ProgramCheck33] = @col34, [ProgramCheck34] = @col35, [ProgramCheck35] = @col36, [ProgramCheck36] = @col37, [ProgramCheck37] = @col38, [ProgramCheck38] = @col39, [ProgramCheck39] = @col40, [ProgramCheck40] = @col41 WHERE [RowId] = @row";
                        }
                        else
                        {
                            // The insert names the same forty columns and placeholders in the same
                            // order as the update, so each array index lands in the same column on
                            // either branch.
                            sc4.CommandText = "INSERT INTO [ComputerId] ([ProgramCheck1], [ProgramCheck2], [ProgramCheck3], [ProgramCheck4], [ProgramCheck5], [ProgramCheck6], [ProgramCheck7], [ProgramCheck8], [ProgramCheck9], [ProgramCheck10], [ProgramCheck11], [ProgramCheck12], [ProgramCheck13], [ProgramCheck14], [ProgramCheck15], [ProgramCheck16], [ProgramCheck17], [ProgramCheck18], [ProgramCheck19], [ProgramCheck20], [ProgramCheck21], [ProgramCheck22], [ProgramCheck23], [ProgramCheck24], [ProgramCheck25], [ProgramCheck26], [ProgramCheck27], [ProgramCheck28], [ProgramCheck29], [ProgramCheck30], [ProgramCheck31], [ProgramCheck32], [ProgramCheck33], [ProgramCheck34], [ProgramCheck35], [ProgramCheck36], [ProgramCheck37], [ProgramCheck38], [ProgramCheck39], [ProgramCheck40]) VALUES (@col2, @col3, @col4, @col5, @col6, @col7, @col8, @col9, @col10, @col11, @col12, @col13, @col14, @col15, @col16, @col17,@col18, @col19, @col20, @col21, @col22, @col23, @col24, @col25, @col26, @col27, @col28, @col29, @col30, @col31, @col32, @col33, @col34, @col35, @col36, @col37, @col38, @col39, @col40, @col41)";
                        }
                        // Values are bound only now, after the statement text is fixed. @row
                        // carries rowid but matters only to the UPDATE.
                        pmt4.Value = rowid;
                        pmt5.Value = sName[0];
                        pmt6.Value = sName[1];
                        pmt7.Value = sName[2];
                        pmt8.Value = sName[3];
                        pmt9.Value = sName[4];
                        pmt10.Value = sName[5];
                        pmt11.Value = sName[6];
                        pmt12.Value = sName[7];
                        pmt13.Value = sName[8];
                        pmt14.Value = sName[9];
                        pmt15.Value = sName[10];
                        pmt16.Value = sName[11];
                        pmt17.Value = sName[12];
                        pmt18.Value = sName[13];
                        pmt19.Value = sName[14];
                        pmt20.Value = sName[15];
                        pmt21.Value = sName[16];
                        pmt22.Value = sName[17];
                        pmt23.Value = sName[18];
                        pmt24.Value = sName[19];
                        pmt25.Value = sName[20];
                        pmt26.Value = sName[21];
                        pmt27.Value = sName[22];
                        pmt28.Value = sName[23];
                        pmt29.Value = sName[24];
                        pmt30.Value = sName[25];
                        pmt31.Value = sName[26];
                        pmt32.Value = sName[27];
                        pmt33.Value = sName[28];
                        pmt34.Value = sName[29];
                        pmt35.Value = sName[30];
                        pmt36.Value = sName[31];
                        pmt37.Value = sName[32];
                        pmt38.Value = sName[33];
                        pmt39.Value = sName[34];
                        pmt40.Value = sName[35];
                        pmt41.Value = sName[36];
                        pmt42.Value = sName[37];
                        pmt43.Value = sName[38];
                        pmt44.Value = sName[39];
                        // Index 40 is the last one read. A 31-element array that suits
                        // sCLinsert_001 fails here with IndexOutOfRangeException before anything
                        // is executed.
                        pmt45.Value = sName[40];

                        // Runs the one chosen statement. Any SQLite error throws here, before
                        // Commit, so the transaction is discarded.
                        sc4.ExecuteNonQuery();
                        // Commits the single statement, making the forty values durable in the
                        // file.
                        tr4.Commit();
                    }
                    m_dbConnection.Close();
                }
                catch
                {
                    // Rethrows unchanged with the original stack trace, as in the thirty-column
                    // variant.
                    throw;
                }
            }
        }
    }
}
