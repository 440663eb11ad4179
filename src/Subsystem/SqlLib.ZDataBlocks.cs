/*
 * Replaces the whole contents of a table in a SQLite database file with rows supplied from
 * elsewhere. insertLORZ_001 first fetches every row of the table named by filesel through
 * GetDataSet, then clears the target table and inserts each fetched row by position into all 36 of
 * its columns. insertZdata2_001 takes rows from a caller's DataTable, clears the table named by
 * fileSel, and inserts 31 named columns per row. Both return at once when Globals._runFlag is
 * false, open the file at Globals.dbPath plus filename, and run the delete and every insert inside
 * one transaction. That transaction is committed only after the last row. Each method creates its
 * parameters once and changes only their values for each row.
 */
using System;
using System.Data;
using System.Data.SQLite;
//***********************************************************************************************
//**  This Class is for SQL Handling
//**
//***********************************************************************************************
namespace Subsystem
{
    public partial class SqlLib
    {
        //****************************************************************************************************
        //Function Name       :  insertLORZ
        //Description         :  插入碼表數據
        //Argument            :  filename, table, filesel
        //Output              :  NONE
        //Return              :  NONE
        //****************************************************************************************************
        public void insertLORZ_001(string filename,string table,string filesel)
        {
            // When the run flag is off the method returns before any query runs, so the target
            // table keeps its current rows.
            if (Globals._runFlag == false)
                return;

            DataTable tableName = new DataTable();

            //执行select语句
            string selectStr = "Select * from ";
            
            // The source rows are fetched through GetDataSet before the target connection opens
            // and before the DELETE runs. They are already in memory when the target is emptied.
            // The query is "Select * from " plus filesel, so the columns arrive in the source
            // table's own order, and the inserts below read them by position only.
            tableName = GetDataSet(filename, selectStr + filesel);

            // Data Source is Globals.dbPath joined directly to filename with no separator added,
            // so dbPath must already end with one. FailIfMissing=False makes the provider create
            // an empty database file when none exists. In that case the DELETE then fails because
            // the table is absent.
            using (var cnn = new SQLiteConnection(@"Data Source=" + Globals.dbPath + filename + ";Version=3;FailIfMissing=False;"))
            using (var cmd = new SQLiteCommand(cnn))
            { 
                cnn.Open();
                // The DELETE and all the inserts share this transaction. If any statement throws
                // before Commit, disposing the uncommitted transaction rolls it back and the old
                // rows stay in place. One transaction also avoids a separate commit for each
                // inserted row.
                using (SQLiteTransaction tr = cnn.BeginTransaction())
                {
                    // Thirty-six parameters, numbered 0 to 35, are created once and reused for
                    // every row. Their names must match the @0 to @35 placeholders in the INSERT
                    // text exactly, since binding is by name.
                    SQLiteParameter par0 = cmd.CreateParameter();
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
                    SQLiteParameter par32 = cmd.CreateParameter();
                    SQLiteParameter par33 = cmd.CreateParameter();
                    SQLiteParameter par34 = cmd.CreateParameter();
                    SQLiteParameter par35 = cmd.CreateParameter();

                    par0.ParameterName = "@0";
                    par1.ParameterName = "@1";
                    par2.ParameterName = "@2";
                    par3.ParameterName = "@3";
                    par4.ParameterName = "@4";
                    par5.ParameterName = "@5";
                    par6.ParameterName = "@6";
                    par7.ParameterName = "@7";
                    par8.ParameterName = "@8";
                    par9.ParameterName = "@9";
                    par10.ParameterName = "@10";
                    par11.ParameterName = "@11";
                    par12.ParameterName = "@12";
                    par13.ParameterName = "@13";
                    par14.ParameterName = "@14";
                    par15.ParameterName = "@15";
                    par16.ParameterName = "@16";
                    par17.ParameterName = "@17";
                    par18.ParameterName = "@18";
                    par19.ParameterName = "@19";
                    par20.ParameterName = "@20";
                    par21.ParameterName = "@21";
                    par22.ParameterName = "@22";
                    par23.ParameterName = "@23";
                    par24.ParameterName = "@24";
                    par25.ParameterName = "@25";
                    par26.ParameterName = "@26";
                    par27.ParameterName = "@27";
                    par28.ParameterName = "@28";
                    par29.ParameterName = "@29";
                    par30.ParameterName = "@30";
                    par31.ParameterName = "@31";
                    par32.ParameterName = "@32";
                    par33.ParameterName = "@33";
                    par34.ParameterName = "@34";
                    par35.ParameterName = "@35";

                    // Adding the parameters to the command once, before the loop, means each
                    // ExecuteNonQuery picks up whatever values were last assigned to these same
                    // objects.
                    cmd.Parameters.Add(par0);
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
                    cmd.Parameters.Add(par32);
                    cmd.Parameters.Add(par33);
                    cmd.Parameters.Add(par34);
                    cmd.Parameters.Add(par35);

                    // The table name is pasted into the SQL text because identifiers cannot be
                    // bound as parameters, so table must be a valid table name as it stands. With
                    // no WHERE clause every row is removed.
                    cmd.CommandText = "DELETE FROM " + table + "";
                    cmd.ExecuteNonQuery();

                    // An empty source result skips the loop, and the commit then leaves the target
                    // table empty.
                    foreach (DataRow row in tableName.Rows)
                    {
                        // There is no column list, so the 36 values fill the target's columns in
                        // their declared order. SQLite rejects the statement if the target does
                        // not have exactly 36 columns. The text is the same on every pass; only
                        // the parameter values change.
                        cmd.CommandText = "INSERT INTO " + table + " VALUES (@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11,@12,@13,@14,@15,@16,@17,@18,@19,@20,@21,@22,@23,@24,@25,@26,@27,@28,@29,@30,@31,@32,@33,@34,@35)";
                        // Source column i goes to parameter @i. For example, row[0] binds to @0
                        // and lands in the target's first column. A source with fewer than 36
                        // columns makes row[35] throw IndexOutOfRangeException, and that rolls
                        // back the whole transaction. A source with more than 36 columns has the
                        // extra ones ignored.
                        par0.Value = row[0];
                        par1.Value = row[1];
                        par2.Value = row[2];
                        par3.Value = row[3];
                        par4.Value = row[4];
                        par5.Value = row[5];
                        par6.Value = row[6];
                        par7.Value = row[7];
                        par8.Value = row[8];
                        par9.Value = row[9];
                        par10.Value = row[10];
                        par11.Value = row[11];
                        par12.Value = row[12];
                        par13.Value = row[13];
                        par14.Value = row[14];
                        par15.Value = row[15];
                        par16.Value = row[16];
                        par17.Value = row[17];
                        par18.Value = row[18];
                        par19.Value = row[19];
                        par20.Value = row[20];
                        par21.Value = row[21];
                        par22.Value = row[22];
                        par23.Value = row[23];
                        par24.Value = row[24];
                        par25.Value = row[25];
                        par26.Value = row[26];
                        par27.Value = row[27];
                        par28.Value = row[28];
                        par29.Value = row[29];
                        par30.Value = row[30];
                        par31.Value = row[31];
                        par32.Value = row[32];
                        par33.Value = row[33];
                        par34.Value = row[34];
                        par35.Value = row[35];
                        // Runs the insert with the values just assigned. A constraint failure on
                        // any row aborts the method, and nothing is committed.
                        cmd.ExecuteNonQuery();
                    }
                    // Only here do the delete and the inserts become visible to other connections,
                    // all together.
                    tr.Commit();
                }
                 // Closing explicitly is followed by the using blocks disposing the command and
                 // connection.
                 cnn.Close();
            }
        }

        //****************************************************************************************************
        //Function Name       :  insertZdata2
        //Description         :  插入更新後的碼表數據
        //Argument            :  tableName, filename, fileSel
        //Output              :  NONE
        //Return              :  NONE
        //****************************************************************************************************
        public void insertZdata2_001(DataTable tableName,string filename,string fileSel)
        {
            // With the run flag off, the method returns before it copies the rows or opens the
            // file.
            if (Globals._runFlag == false)
                return;

            // DataTable.Copy duplicates both the schema and the rows. The loop therefore reads a
            // snapshot, and the caller's table is never enumerated here. A null tableName throws
            // at this line, before any connection is opened.
            DataTable dt = tableName.Copy();

            // The file is located as in insertLORZ_001: dbPath joined to filename, with a missing
            // file created empty.
            using (var cnn = new SQLiteConnection(@"Data Source=" + Globals.dbPath + filename + ";Version=3;FailIfMissing=False;"))
            using (var cmd = new SQLiteCommand(cnn))
            {

                cnn.Open();
                // As above, the transaction makes the clear-and-reload all or nothing. An
                // exception before Commit leaves the old rows in place.
                using (SQLiteTransaction tr = cnn.BeginTransaction())
                {
                    // Thirty-one parameters, numbered 0 to 30, are created once, one for each
                    // column named in the INSERT list below.
                    SQLiteParameter par0 = cmd.CreateParameter();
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
                    // The names @0 to @30 must match the VALUES placeholders, because the provider
                    // binds by name and not by position in the collection.
                    par0.ParameterName = "@0";
                    par1.ParameterName = "@1";
                    par2.ParameterName = "@2";
                    par3.ParameterName = "@3";
                    par4.ParameterName = "@4";
                    par5.ParameterName = "@5";
                    par6.ParameterName = "@6";
                    par7.ParameterName = "@7";
                    par8.ParameterName = "@8";
                    par9.ParameterName = "@9";
                    par10.ParameterName = "@10";
                    par11.ParameterName = "@11";
                    par12.ParameterName = "@12";
                    par13.ParameterName = "@13";
                    par14.ParameterName = "@14";
                    par15.ParameterName = "@15";
                    par16.ParameterName = "@16";
                    par17.ParameterName = "@17";
                    par18.ParameterName = "@18";
                    par19.ParameterName = "@19";
                    par20.ParameterName = "@20";
                    par21.ParameterName = "@21";
                    par22.ParameterName = "@22";
                    par23.ParameterName = "@23";
                    par24.ParameterName = "@24";
                    par25.ParameterName = "@25";
                    par26.ParameterName = "@26";
                    par27.ParameterName = "@27";
                    par28.ParameterName = "@28";
                    par29.ParameterName = "@29";
                    par30.ParameterName = "@30";

                    // The parameters are attached once and reused. Later code only assigns their
                    // Value properties.
                    cmd.Parameters.Add(par0);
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


                    // Unlike in insertLORZ_001, where filesel names the source table, here fileSel
                    // names the target table that is emptied and refilled. It is concatenated into
                    // the SQL, so it must be a valid table name.
                    cmd.CommandText = "DELETE FROM " + fileSel + "";
                    cmd.ExecuteNonQuery();

                    // The loop walks the copied rows. An empty DataTable means the commit leaves
                    // the target table empty.
                    foreach (DataRow row in dt.Rows)
                    {
                        // The explicit column list means the target may have more columns than
                        // these 31; any column left out takes its default value. The order of the
                        // list fixes the mapping: @0 goes to MainNo, @1 to SubNo, @2 to DataType,
                        // and @3 to @30 go to P3 to P30.
                        cmd.CommandText = "INSERT INTO " + fileSel + " (MainNo, SubNo, DataType, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16, P17, P18, P19, P20, P21, P22, P23, P24, P25, P26, P27, P28, P29, P30)" +
                            " VALUES (@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11,@12,@13,@14,@15,@16,@17,@18,@19,@20,@21,@22,@23,@24,@25,@26,@27,@28,@29,@30)";
                        // Values are taken by position, so the first 31 columns of the caller's
                        // table must already be in the order MainNo, SubNo, DataType, P3 through
                        // P30. For example, a row whose first three items are 1, 4 and 0 is stored
                        // as MainNo 1, SubNo 4 and DataType 0, and its item 3 goes to P3. A table
                        // with fewer than 31 columns throws at row[30].
                        par0.Value = row[0];
                        par1.Value = row[1];
                        par2.Value = row[2];
                        par3.Value = row[3];
                        par4.Value = row[4];
                        par5.Value = row[5];
                        par6.Value = row[6];
                        par7.Value = row[7];
                        par8.Value = row[8];
                        par9.Value = row[9];
                        par10.Value = row[10];
                        par11.Value = row[11];
                        par12.Value = row[12];
                        par13.Value = row[13];
                        par14.Value = row[14];
                        par15.Value = row[15];
                        par16.Value = row[16];
                        par17.Value = row[17];
                        par18.Value = row[18];
                        par19.Value = row[19];
                        par20.Value = row[20];
                        par21.Value = row[21];
                        par22.Value = row[22];
                        par23.Value = row[23];
                        par24.Value = row[24];
                        par25.Value = row[25];
                        par26.Value = row[26];
                        par27.Value = row[27];
                        par28.Value = row[28];
                        par29.Value = row[29];
                        par30.Value = row[30];
                        // Each execution inserts one row with the values just bound. A failure
                        // here stops the loop before Commit, and disposing the transaction undoes
                        // the DELETE too.
                        cmd.ExecuteNonQuery();
                    }
                    // All replaced rows become visible at once when this commit completes.
                    tr.Commit();
                }
                // The explicit Close comes just before the using blocks dispose the command and
                // the connection.
                cnn.Close();
            }
        }
    }
}
