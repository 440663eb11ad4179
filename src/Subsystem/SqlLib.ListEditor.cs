/*
 * Saves one row of list settings to an SQLite database file, either into the NeutralNumbersLists
 * table (31 values) or into the ChannelLists table (the same 31 values plus ten more). Both
 * methods follow the same path. They skip everything when Globals.isDebug is set, open a
 * connection to Globals.dbPath joined with the given file name, and start a transaction. They then
 * bind each element of sName to a named parameter and run an UPDATE keyed by the Issue column when
 * rowid is positive, or an INSERT otherwise. The methods share no state: each call opens and
 * closes its own connection, and any exception is passed on to the caller after the connection is
 * closed.
 */
using System;
using System.Windows.Forms;

namespace Subsystem
{
    /// <summary>
    /// SqlLib
    /// </summary>
    public partial class SqlLib
    {
        /// <summary>
        /// Writes one NeutralNumbersLists row from sName, whose first 31 elements map in order to
        /// ListName and then to paramDeviceID through paramPlaceCond5. A rowid above zero updates
        /// the row whose Issue equals rowid, and zero or a negative value inserts a new row
        /// instead. Nothing is returned, so the caller learns neither how many rows changed nor the
        /// Issue of an inserted row.
        /// </summary>
        public void sCLinsert(string filename, string[] sName, int rowid)
        {
            // With Globals.isDebug set, the method returns before any connection is made, so no
            // row is written or changed and the caller gets no sign that the save was skipped.
            if (Globals.isDebug)
            {
                return;
            }

            // The path is built by plain concatenation with no separator added between
            // Globals.dbPath and filename, so dbPath must already end with one for the file to be
            // found inside that folder. The same file name therefore always resolves relative to
            // whatever dbPath holds at the time of the call.
            System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Version=3;");

            // The command is tied to the connection here, before the connection is opened; it gets
            // its SQL text only later, once rowid has chosen between UPDATE and INSERT.
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con);

            try
            {
                con.Open();

                // The statement runs on the connection that began this transaction, so its change
                // is kept only when Commit is reached. If anything in the block throws, including
                // an out-of-range index into sName, the using block disposes the transaction
                // uncommitted and the change is rolled back.
                using (var transaction = con.BeginTransaction())
                {
                    // There is one parameter per placeholder: prm0 carries rowid for the WHERE
                    // clause, and prm1 to prm31 carry sName[0] to sName[30]. The parameter objects
                    // are created before the SQL text is chosen because both statements use the
                    // same placeholder names.
                    System.Data.SQLite.SQLiteParameter prm0 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm1 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm2 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm3 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm4 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm5 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm6 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm7 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm8 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm9 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm10 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm11 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm12 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm13 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm14 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm15 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm16 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm17 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm18 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm19 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm20 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm21 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm22 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm23 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm24 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm25 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm26 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm27 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm28 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm29 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm30 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm31 = cmd.CreateParameter();
                    // Parameters are matched to the SQL by these names, not by their position in
                    // the collection, so each name must be spelled the same in the statements
                    // below. Note that @paramID fills the ListName column, not a column named
                    // paramID.
                    prm0.ParameterName = "@id";
                    prm1.ParameterName = "@paramID";
                    prm2.ParameterName = "@paramDeviceID";
                    prm3.ParameterName = "@paramDeviceName";
                    prm4.ParameterName = "@paramGroupID";
                    prm5.ParameterName = "@paramGroupName";
                    prm6.ParameterName = "@paramTeamID";
                    prm7.ParameterName = "@paramTeamName";
                    prm8.ParameterName = "@paramControlYear";
                    prm9.ParameterName = "@paramControlMonth";
                    prm10.ParameterName = "@paramControlNo";
                    prm11.ParameterName = "@paramPlaceID";
                    prm12.ParameterName = "@paramPlaceName";
                    prm13.ParameterName = "@paramDatetime";
                    prm14.ParameterName = "@paramBasicMaker";
                    prm15.ParameterName = "@paramBasicModel";
                    prm16.ParameterName = "@paramVehicleType";
                    prm17.ParameterName = "@paramVehicleYearType";
                    prm18.ParameterName = "@paramVehicleKind";
                    prm19.ParameterName = "@paramVehicleColor";
                    prm20.ParameterName = "@paramVehicleNo";
                    prm21.ParameterName = "@paramVehicleClass";
                    prm22.ParameterName = "@paramVehicleDir";
                    prm23.ParameterName = "@paramVehicleHeight";
                    prm24.ParameterName = "@paramVehicleWidth";
                    prm25.ParameterName = "@paramVehicleLength";
                    prm26.ParameterName = "@paramVehicleForward";
                    prm27.ParameterName = "@paramPlaceCond1";
                    prm28.ParameterName = "@paramPlaceCond2";
                    prm29.ParameterName = "@paramPlaceCond3";
                    prm30.ParameterName = "@paramPlaceCond4";
                    prm31.ParameterName = "@paramPlaceCond5";
                    // Adding all 32 parameters up front lets either statement run with the same
                    // collection; the order of adding has no effect on binding because every
                    // placeholder is named.
                    cmd.Parameters.Add(prm0);
                    cmd.Parameters.Add(prm1);
                    cmd.Parameters.Add(prm2);
                    cmd.Parameters.Add(prm3);
                    cmd.Parameters.Add(prm4);
                    cmd.Parameters.Add(prm5);
                    cmd.Parameters.Add(prm6);
                    cmd.Parameters.Add(prm7);
                    cmd.Parameters.Add(prm8);
                    cmd.Parameters.Add(prm9);
                    cmd.Parameters.Add(prm10);
                    cmd.Parameters.Add(prm11);
                    cmd.Parameters.Add(prm12);
                    cmd.Parameters.Add(prm13);
                    cmd.Parameters.Add(prm14);
                    cmd.Parameters.Add(prm15);
                    cmd.Parameters.Add(prm16);
                    cmd.Parameters.Add(prm17);
                    cmd.Parameters.Add(prm18);
                    cmd.Parameters.Add(prm19);
                    cmd.Parameters.Add(prm20);
                    cmd.Parameters.Add(prm21);
                    cmd.Parameters.Add(prm22);
                    cmd.Parameters.Add(prm23);
                    cmd.Parameters.Add(prm24);
                    cmd.Parameters.Add(prm25);
                    cmd.Parameters.Add(prm26);
                    cmd.Parameters.Add(prm27);
                    cmd.Parameters.Add(prm28);
                    cmd.Parameters.Add(prm29);
                    cmd.Parameters.Add(prm30);
                    cmd.Parameters.Add(prm31);
                    // Worked case: rowid 7 takes the UPDATE branch and rewrites every listed
                    // column of the row whose Issue is 7. A rowid of 0 or -1 takes the INSERT
                    // branch, and a new row is added without this method supplying an Issue value.
                    if (rowid > 0)
                    {
                        // All 31 data columns are overwritten, so a caller that wants to keep a
                        // column's old value must pass that value back in sName. If no row has
                        // Issue equal to rowid, the UPDATE changes nothing and raises no error,
                        // and no INSERT is attempted in its place.
                        cmd.CommandText = "UPDATE NeutralNumbersLists SET " +
                             "ListName=@paramID, " +
                             "paramDeviceID=@paramDeviceID, " +
                             "paramDeviceName=@paramDeviceName, " +
                             "paramGroupID=@paramGroupID, " +
                             "paramGroupName=@paramGroupName, " +
                             "paramTeamID=@paramTeamID, " +
                             "paramTeamName=@paramTeamName, " +
                             "paramControlYear=@paramControlYear, " +
                             "paramControlMonth=@paramControlMonth, " +
                             "paramControlNo=@paramControlNo, " +
                             "paramPlaceID=@paramPlaceID, " +
                             "paramPlaceName=@paramPlaceName, " +
                             "paramDatetime=@paramDatetime, " +
                             "paramBasicMaker=@paramBasicMaker, " +
                             "paramBasicModel=@paramBasicModel, " +
                             "paramVehicleType=@paramVehicleType, " +
                             "paramVehicleYearType=@paramVehicleYearType, " +
                             "paramVehicleKind=@paramVehicleKind, " +
                             "paramVehicleColor=@paramVehicleColor, " +
                             "paramVehicleNo=@paramVehicleNo, " +
                             "paramVehicleClass=@paramVehicleClass, " +
                             "paramVehicleDir=@paramVehicleDir, " +
                             "paramVehicleHeight=@paramVehicleHeight, " +
                             "paramVehicleWidth=@paramVehicleWidth, " +
                             "paramVehicleLength=@paramVehicleLength, " +
                             "paramVehicleForward=@paramVehicleForward, " +
                             "paramPlaceCond1=@paramPlaceCond1, " +
                             "paramPlaceCond2=@paramPlaceCond2, " +
                             "paramPlaceCond3=@paramPlaceCond3, " +
                             "paramPlaceCond4=@paramPlaceCond4, " +
                             "paramPlaceCond5=@paramPlaceCond5 " +
                             "WHERE Issue=@id";
                    }
                    else
                    {
                        // The INSERT leaves Issue out of its column list, so that column gets no
                        // value from this method. The VALUES list must keep the same count and
                        // order as the column list, 31 entries each, or values land in the wrong
                        // columns.
                        cmd.CommandText = @"INSERT INTO NeutralNumbersLists (ListName, paramDeviceID, paramDeviceName, 
                                        paramGroupID, paramGroupName,  paramTeamID, 
                                        paramTeamName, paramControlYear, paramControlMonth, 
                                        paramControlNo, paramPlaceID, paramPlaceName, 
                                        paramDatetime, paramBasicMaker, paramBasicModel, 
                                        paramVehicleType, paramVehicleYearType, paramVehicleKind, 
                                        paramVehicleColor, paramVehicleNo, paramVehicleClass, 
                                        paramVehicleDir, paramVehicleHeight, paramVehicleWidth, 
                                        paramVehicleLength, paramVehicleForward, paramPlaceCond1, 
                                        paramPlaceCond2, paramPlaceCond3, paramPlaceCond4, 
                                        paramPlaceCond5) 
                                        VALUES 
                                        (@paramID, @paramDeviceID, @paramDeviceName, 
                                        @paramGroupID, @paramGroupName, @paramTeamID, 
                                        @paramTeamName, @paramControlYear, @paramControlMonth, 
                                        @paramControlNo, @paramPlaceID, @paramPlaceName, 
                                        @paramDatetime, @paramBasicMaker, @paramBasicModel, 
                                        @paramVehicleType, @paramVehicleYearType, @paramVehicleKind, 
                                        @paramVehicleColor, @paramVehicleNo, @paramVehicleClass, 
                                        @paramVehicleDir, @paramVehicleHeight, @paramVehicleWidth, 
                                        @paramVehicleLength, @paramVehicleForward, @paramPlaceCond1, 
                                        @paramPlaceCond2, @paramPlaceCond3, @paramPlaceCond4, 
                                        @paramPlaceCond5); ";
                    }
                    // rowid is bound as an integer here, the value compared against Issue by the
                    // UPDATE's WHERE clause.
                    prm0.Value = rowid;
                    // sName must hold at least 31 elements, since indices 0 to 30 are read below;
                    // a shorter array throws IndexOutOfRangeException before anything is executed.
                    // Elements past index 30 are ignored. Each value is bound as the string given,
                    // with no parsing or trimming in this method.
                    prm1.Value = sName[0];
                    prm2.Value = sName[1];
                    prm3.Value = sName[2];
                    prm4.Value = sName[3];
                    prm5.Value = sName[4];
                    prm6.Value = sName[5];
                    prm7.Value = sName[6];
                    prm8.Value = sName[7];
                    prm9.Value = sName[8];
                    prm10.Value = sName[9];
                    prm11.Value = sName[10];
                    prm12.Value = sName[11];
                    prm13.Value = sName[12];
                    prm14.Value = sName[13];
                    prm15.Value = sName[14];
                    prm16.Value = sName[15];
                    prm17.Value = sName[16];
                    prm18.Value = sName[17];
                    prm19.Value = sName[18];
                    prm20.Value = sName[19];
                    prm21.Value = sName[20];
                    prm22.Value = sName[21];
                    prm23.Value = sName[22];
                    prm24.Value = sName[23];
                    prm25.Value = sName[24];
                    prm26.Value = sName[25];
                    prm27.Value = sName[26];
                    prm28.Value = sName[27];
                    prm29.Value = sName[28];
                    prm30.Value = sName[29];
                    prm31.Value = sName[30];
                    // Runs whichever statement was chosen above; the affected-row count that
                    // ExecuteNonQuery returns is discarded, so an UPDATE that matched nothing
                    // looks the same as one that succeeded.
                    cmd.ExecuteNonQuery();

                    // Commit is the only point where the change becomes permanent in the file;
                    // reaching the line after it means the row was saved.
                    transaction.Commit();
                }
            }
            catch (Exception)
            {
                // The bare throw passes the original exception on with its stack trace unchanged,
                // after the finally block below has run.
                throw;
            }
            finally
            {
                // Close runs on every path out of the try, on success or failure, so this call
                // does not leave the database file open.
                con.Close();
            }
        }


        /// <summary>
        /// Writes one ChannelLists row from sName. Elements 0 to 30 hold the same fields in the
        /// same order as for sCLinsert, and elements 31 to 40 add the weight, speed and cage
        /// fields, so the array needs at least 41 elements. The rowid rule matches sCLinsert: above
        /// zero updates the row with that Issue, and otherwise a new row is inserted.
        /// </summary>
        public void nETinsert(string filename, string[] sName, int rowid)
        {
            // As in sCLinsert, debug mode skips the whole save silently, before any database work.
            if (Globals.isDebug)
            {
                return;
            }

            // The path follows the same rule as in sCLinsert: Globals.dbPath and filename are
            // joined as they are, and a fresh connection is opened for this call only.
            System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + Globals.dbPath + filename + "; Version=3;");

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(con);

            try
            {
                con.Open();

                using (var transaction = con.BeginTransaction())
                {
                    // There are forty-two parameters: prm0 for rowid plus 41 for data columns. The
                    // numeric suffixes stop following the column order after prm30, because prm41
                    // is declared next and stands for paramPlaceCond5.
                    System.Data.SQLite.SQLiteParameter prm0 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm1 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm2 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm3 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm4 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm5 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm6 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm7 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm8 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm9 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm10 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm11 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm12 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm13 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm14 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm15 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm16 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm17 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm18 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm19 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm20 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm21 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm22 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm23 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm24 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm25 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm26 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm27 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm28 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm29 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm30 = cmd.CreateParameter();
                    // prm41 is the paramPlaceCond5 parameter, the 31st data field. It is declared
                    // between prm30 and prm31, which leaves prm31 to prm40 lining up index for
                    // index with sName[31] to sName[40].
                    System.Data.SQLite.SQLiteParameter prm41 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm31 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm32 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm33 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm34 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm35 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm36 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm37 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm38 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm39 = cmd.CreateParameter();
                    System.Data.SQLite.SQLiteParameter prm40 = cmd.CreateParameter();
                    // Index map for this method: prm1 to prm30 take sName[0] to sName[29], one
                    // less than their suffix; prm41 takes sName[30]; prm31 to prm40 take sName[31]
                    // to sName[40], equal to their suffix. For example, @paramWeightValue is prm31
                    // and reads sName[31].
                    prm0.ParameterName = "@id";
                    prm1.ParameterName = "@paramID";
                    prm2.ParameterName = "@paramDeviceID";
                    prm3.ParameterName = "@paramDeviceName";
                    prm4.ParameterName = "@paramGroupID";
                    prm5.ParameterName = "@paramGroupName";
                    prm6.ParameterName = "@paramTeamID";
                    prm7.ParameterName = "@paramTeamName";
                    prm8.ParameterName = "@paramControlYear";
                    prm9.ParameterName = "@paramControlMonth";
                    prm10.ParameterName = "@paramControlNo";
                    prm11.ParameterName = "@paramPlaceID";
                    prm12.ParameterName = "@paramPlaceName";
                    prm13.ParameterName = "@paramDatetime";
                    prm14.ParameterName = "@paramBasicMaker";
                    prm15.ParameterName = "@paramBasicModel";
                    prm16.ParameterName = "@paramVehicleType";
                    prm17.ParameterName = "@paramVehicleYearType";
                    prm18.ParameterName = "@paramVehicleKind";
                    prm19.ParameterName = "@paramVehicleColor";
                    prm20.ParameterName = "@paramVehicleNo";
                    prm21.ParameterName = "@paramVehicleClass";
                    prm22.ParameterName = "@paramVehicleDir";
                    prm23.ParameterName = "@paramVehicleHeight";
                    prm24.ParameterName = "@paramVehicleWidth";
                    prm25.ParameterName = "@paramVehicleLength";
                    prm26.ParameterName = "@paramVehicleForward";
                    prm27.ParameterName = "@paramPlaceCond1";
                    prm28.ParameterName = "@paramPlaceCond2";
                    prm29.ParameterName = "@paramPlaceCond3";
                    prm30.ParameterName = "@paramPlaceCond4";
                    prm41.ParameterName = "@paramPlaceCond5";
                    // The ten names from here on are bound only by this method; sCLinsert never
                    // binds them, and its statements do not mention them.
                    prm31.ParameterName = "@paramWeightValue";
                    prm32.ParameterName = "@paramWeightValueFront";
                    prm33.ParameterName = "@paramWeightValueBack";
                    prm34.ParameterName = "@paramSpeedValue";
                    prm35.ParameterName = "@paramSpeedRegVal";
                    prm36.ParameterName = "@paramCageMaker";
                    prm37.ParameterName = "@paramCageModel";
                    prm38.ParameterName = "@paramCageType";
                    prm39.ParameterName = "@paramCageNo";
                    prm40.ParameterName = "@paramCageForward";
                    // The collection order mirrors the declaration order, with prm41 added before
                    // prm31. Because each placeholder is named, this order does not affect which
                    // value goes to which column.
                    cmd.Parameters.Add(prm0);
                    cmd.Parameters.Add(prm1);
                    cmd.Parameters.Add(prm2);
                    cmd.Parameters.Add(prm3);
                    cmd.Parameters.Add(prm4);
                    cmd.Parameters.Add(prm5);
                    cmd.Parameters.Add(prm6);
                    cmd.Parameters.Add(prm7);
                    cmd.Parameters.Add(prm8);
                    cmd.Parameters.Add(prm9);
                    cmd.Parameters.Add(prm10);
                    cmd.Parameters.Add(prm11);
                    cmd.Parameters.Add(prm12);
                    cmd.Parameters.Add(prm13);
                    cmd.Parameters.Add(prm14);
                    cmd.Parameters.Add(prm15);
                    cmd.Parameters.Add(prm16);
                    cmd.Parameters.Add(prm17);
                    cmd.Parameters.Add(prm18);
                    cmd.Parameters.Add(prm19);
                    cmd.Parameters.Add(prm20);
                    cmd.Parameters.Add(prm21);
                    cmd.Parameters.Add(prm22);
                    cmd.Parameters.Add(prm23);
                    cmd.Parameters.Add(prm24);
                    cmd.Parameters.Add(prm25);
                    cmd.Parameters.Add(prm26);
                    cmd.Parameters.Add(prm27);
                    cmd.Parameters.Add(prm28);
                    cmd.Parameters.Add(prm29);
                    cmd.Parameters.Add(prm30);
                    cmd.Parameters.Add(prm41);
                    cmd.Parameters.Add(prm31);
                    cmd.Parameters.Add(prm32);
                    cmd.Parameters.Add(prm33);
                    cmd.Parameters.Add(prm34);
                    cmd.Parameters.Add(prm35);
                    cmd.Parameters.Add(prm36);
                    cmd.Parameters.Add(prm37);
                    cmd.Parameters.Add(prm38);
                    cmd.Parameters.Add(prm39);
                    cmd.Parameters.Add(prm40);
                    // The branch rule is the same as in sCLinsert: rowid 12 updates the row with
                    // Issue 12, while 0 or less inserts a new row.
                    if (rowid > 0)
                    {
                        // All 41 data columns are overwritten, so unchanged fields must be passed
                        // back in sName. An Issue with no matching row leaves the table unchanged
                        // and raises no error.
                        cmd.CommandText = "UPDATE ChannelLists SET " +
                             "ListName=@paramID, " +
                             "paramDeviceID=@paramDeviceID, " +
                             "paramDeviceName=@paramDeviceName, " +
                             "paramGroupID=@paramGroupID, " +
                             "paramGroupName=@paramGroupName, " +
                             "paramTeamID=@paramTeamID, " +
                             "paramTeamName=@paramTeamName, " +
                             "paramControlYear=@paramControlYear, " +
                             "paramControlMonth=@paramControlMonth, " +
                             "paramControlNo=@paramControlNo, " +
                             "paramPlaceID=@paramPlaceID, " +
                             "paramPlaceName=@paramPlaceName, " +
                             "paramDatetime=@paramDatetime, " +
                             "paramBasicMaker=@paramBasicMaker, " +
                             "paramBasicModel=@paramBasicModel, " +
                             "paramVehicleType=@paramVehicleType, " +
                             "paramVehicleYearType=@paramVehicleYearType, " +
                             "paramVehicleKind=@paramVehicleKind, " +
                             "paramVehicleColor=@paramVehicleColor, " +
                             "paramVehicleNo=@paramVehicleNo, " +
                             "paramVehicleClass=@paramVehicleClass, " +
                             "paramVehicleDir=@paramVehicleDir, " +
                             "paramVehicleHeight=@paramVehicleHeight, " +
                             "paramVehicleWidth=@paramVehicleWidth, " +
                             "paramVehicleLength=@paramVehicleLength, " +
                             "paramVehicleForward=@paramVehicleForward, " +
                             "paramPlaceCond1=@paramPlaceCond1, " +
                             "paramPlaceCond2=@paramPlaceCond2, " +
                             "paramPlaceCond3=@paramPlaceCond3, " +
                             "paramPlaceCond4=@paramPlaceCond4, " +
                             "paramPlaceCond5=@paramPlaceCond5, " +
                             "paramWeightValue=@paramWeightValue, " +
                             "paramWeightValueFront=@paramWeightValueFront, " +
                             "paramWeightValueBack=@paramWeightValueBack, " +
                             "paramSpeedValue=@paramSpeedValue, " +
                             "paramSpeedRegVal=@paramSpeedRegVal, " +
                             "paramCageMaker=@paramCageMaker, " +
                             "paramCageModel=@paramCageModel, " +
                             "paramCageType=@paramCageType, " +
                             "paramCageNo=@paramCageNo, " +
                             "paramCageForward=@paramCageForward " +
                             "WHERE Issue=@id";
                    }
                    else
                    {
                        // The column list and the VALUES list must both stay at 41 entries in the
                        // same order; as in sCLinsert, Issue is not supplied.
                        cmd.CommandText = @"INSERT INTO ChannelLists (ListName, paramDeviceID, paramDeviceName, 
                                        paramGroupID, paramGroupName, paramTeamID, 
                                        paramTeamName, paramControlYear, paramControlMonth, 
                                        paramControlNo, paramPlaceID, paramPlaceName, 
                                        paramDatetime, paramBasicMaker, paramBasicModel, 
                                        paramVehicleType, paramVehicleYearType, paramVehicleKind, 
                                        paramVehicleColor, paramVehicleNo, paramVehicleClass, 
                                        paramVehicleDir, paramVehicleHeight, paramVehicleWidth, 
                                        paramVehicleLength, paramVehicleForward, paramPlaceCond1, 
                                        paramPlaceCond2, paramPlaceCond3, paramPlaceCond4, 
                                        paramPlaceCond5, 
                                        paramWeightValue, paramWeightValueFront, paramWeightValueBack, 
                                        paramSpeedValue, paramSpeedRegVal, paramCageMaker, 
                                        paramCageModel, paramCageType, paramCageNo, 
                                        paramCageForward)
                                        VALUES 
                                        (@paramID, @paramDeviceID, @paramDeviceName, 
                                        @paramGroupID, @paramGroupName, @paramTeamID, 
                                        @paramTeamName, @paramControlYear, @paramControlMonth, 
                                        @paramControlNo, @paramPlaceID, @paramPlaceName, 
                                        @paramDatetime, @paramBasicMaker, @paramBasicModel, 
                                        @paramVehicleType, @paramVehicleYearType, @paramVehicleKind, 
                                        @paramVehicleColor, @paramVehicleNo, @paramVehicleClass, 
                                        @paramVehicleDir, @paramVehicleHeight, @paramVehicleWidth, 
                                        @paramVehicleLength, @paramVehicleForward, @paramPlaceCond1, 
                                        @paramPlaceCond2, @paramPlaceCond3, @paramPlaceCond4, 
                                        @paramPlaceCond5, 
                                        @paramWeightValue, @paramWeightValueFront, @paramWeightValueBack, 
                                        @paramSpeedValue, @paramSpeedRegVal, @paramCageMaker, 
                                        @paramCageModel, @paramCageType, @paramCageNo, 
                                        @paramCageForward); ";
                    }
                    // rowid goes to @id, the key used only by the UPDATE branch's WHERE clause.
                    prm0.Value = rowid;
                    prm1.Value = sName[0];
                    prm2.Value = sName[1];
                    prm3.Value = sName[2];
                    prm4.Value = sName[3];
                    prm5.Value = sName[4];
                    prm6.Value = sName[5];
                    prm7.Value = sName[6];
                    prm8.Value = sName[7];
                    prm9.Value = sName[8];
                    prm10.Value = sName[9];
                    prm11.Value = sName[10];
                    prm12.Value = sName[11];
                    prm13.Value = sName[12];
                    prm14.Value = sName[13];
                    prm15.Value = sName[14];
                    prm16.Value = sName[15];
                    prm17.Value = sName[16];
                    prm18.Value = sName[17];
                    prm19.Value = sName[18];
                    prm20.Value = sName[19];
                    prm21.Value = sName[20];
                    prm22.Value = sName[21];
                    prm23.Value = sName[22];
                    prm24.Value = sName[23];
                    prm25.Value = sName[24];
                    prm26.Value = sName[25];
                    prm27.Value = sName[26];
                    prm28.Value = sName[27];
                    prm29.Value = sName[28];
                    prm30.Value = sName[29];
                    // sName[30] goes to prm41, the paramPlaceCond5 parameter, which is why the
                    // suffix jumps here while the array index continues by one.
                    prm41.Value = sName[30];
                    // From here on, each parameter's suffix equals its sName index. Reading up to
                    // sName[40] means an array of 40 or fewer elements throws here, before
                    // execution, and the transaction rolls back.
                    prm31.Value = sName[31];
                    prm32.Value = sName[32];
                    prm33.Value = sName[33];
                    prm34.Value = sName[34];
                    prm35.Value = sName[35];
                    prm36.Value = sName[36];
                    prm37.Value = sName[37];
                    prm38.Value = sName[38];
                    prm39.Value = sName[39];
                    prm40.Value = sName[40];
                    // As in sCLinsert, the row count returned here is discarded, so an UPDATE that
                    // finds no matching Issue goes unnoticed.
                    cmd.ExecuteNonQuery();
                    // The row is saved only once this Commit returns; any earlier exception leaves
                    // ChannelLists as it was.
                    transaction.Commit();
                }
            }
            catch (Exception)
            {
                // The original exception reaches the caller unchanged once the finally block has
                // closed the connection.
                throw;
            }
            finally
            {
                // The connection is closed on both the success path and the failure path.
                con.Close();
            }
        }
    }
}
