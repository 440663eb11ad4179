using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace Subsystem
{
    public partial class SqlLib
    {
        #region extract raw band data
        // <summary>
        // extract raw data, create Min Max table
        // </summary>
        public void createMinMaxRawList(string filesel)
        {


            if (!Globals.loadImage)
            {
                return;
            }

            DataTable tblname = new DataTable();
            List<string> datasets = new List<string>();
            string dbname = "minMaxRaw" + Globals.dbLocation + Globals.dbSurfix;

            tblname = GetDataSet(dbname, @"SELECT dataset FROM listdataset");
            datasets.Clear();
            foreach (DataRow dr in tblname.Rows)
            {
                datasets.Add((string)dr[0]);
            }

            DataTable dt3rpt = new DataTable();
            for (int icol = 0; icol <= 5; ++icol)
            {
                dt3rpt.Columns.Add();
            }
            // The string identifying the SQLite data source that we wish to connect to

            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Globals.dbPath + dbname + ";Version=3;");
            using (sqlite_conn)
            {
                sqlite_conn.Open();
                for (int k = 0; k < datasets.Count; k++)
                {
                    for (int j = 1; j <= 40; ++j)
                    {
                        string Tagname = "T" + j;
                        DataRow row = dt3rpt.NewRow();
                        row[0] = Tagname;
                        using (SQLiteCommand cmd = new SQLiteCommand("SELECT min(level), min(Nmtrs) FROM [" + Tagname + "] WHERE (filename = @filesel) and (dataset = @dataset)", sqlite_conn))
                        {
                            cmd.Parameters.AddWithValue("@filesel", filesel);
                            cmd.Parameters.AddWithValue("@dataset", datasets[k]);
                            using (SQLiteDataReader rd = cmd.ExecuteReader())  //rerun the query and extract the data
                            {
                                while (rd.Read() && !rd.IsDBNull(0))
                                {

                                    row[1] = Convert.ToString(rd.GetInt32(0));  //MinLevel
                                    row[2] = Convert.ToString(rd.GetDouble(1)); //MinNMtrs
                                }
                            }
                        }
                        using (SQLiteCommand cmd = new SQLiteCommand("SELECT max(level), max(Nmtrs) FROM [" + Tagname + "] WHERE (filename = @filesel) and (dataset = @dataset)", sqlite_conn))
                        {
                            cmd.Parameters.AddWithValue("@filesel", filesel);
                            cmd.Parameters.AddWithValue("@dataset", datasets[k]);
                            using (SQLiteDataReader rd = cmd.ExecuteReader())  //rerun the query and extract the data
                            {
                                while (rd.Read() && !rd.IsDBNull(0))
                                {
                                    row[3] = Convert.ToString(rd.GetInt32(0));  //MaxLevel
                                    row[4] = Convert.ToString(rd.GetDouble(1)); //MaxNMtrs
                                }
                            }
                        }
                        row[5] = datasets[k];
                        dt3rpt.Rows.Add(row);
                    }


                    progressCallback(k);
                    if (k == 87)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    Application.DoEvents();

                }

                loadMinMaxR(dt3rpt,dbname,filesel);

            }

        }

        public void updateZbands(DataTable tablename, string filename, string filesel)
        {
            if (!Globals.loadImage)
            {
                return;
            }

            DataTable ZBandsdt = tablename.Copy();
            // The string identifying the SQLite data source that we wish to connect to	
            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand sqlite_cmd = new SQLiteCommand(sqlite_conn);
            try
            {
                sqlite_conn.Open();
                // Define a transaction; updating ";

                using (SQLiteTransaction mytransaction = sqlite_conn.BeginTransaction())
                {
                    // Create an SQLiteParameter object, later used as @region1
                    SQLiteParameter region1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @filename1
                    SQLiteParameter filename1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @Band1
                    SQLiteParameter Band1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @Level1
                    SQLiteParameter Level1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @MaxNMtrs1
                    SQLiteParameter MaxNMtrs1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @MaxDiff1
                    SQLiteParameter MaxDiff1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @MtrsAtLimit1
                    SQLiteParameter MtrsAtLimit1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @PctAtLimit1
                    SQLiteParameter PctAtLimit1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @numoflocations
                    SQLiteParameter numoflocations = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @dataset
                    SQLiteParameter dataset1 = sqlite_cmd.CreateParameter();
                    // Set the parameter name in the statement
                    region1.ParameterName = "@region1";
                    filename1.ParameterName = "@filename1";
                    Band1.ParameterName = "@Band1";
                    Level1.ParameterName = "@Level1";
                    MaxNMtrs1.ParameterName = "@MaxNMtrs1";
                    MaxDiff1.ParameterName = "@MaxDiff1";
                    MtrsAtLimit1.ParameterName = "@MtrsAtLimit1";
                    PctAtLimit1.ParameterName = "@PctAtLimit1";
                    numoflocations.ParameterName = "@numoflocations";
                    dataset1.ParameterName = "@dataset";

                    //Add prepared SQL statements into the command
                    sqlite_cmd.Parameters.Add(region1);
                    sqlite_cmd.Parameters.Add(filename1);
                    sqlite_cmd.Parameters.Add(Band1);
                    sqlite_cmd.Parameters.Add(Level1);
                    sqlite_cmd.Parameters.Add(MaxNMtrs1);
                    sqlite_cmd.Parameters.Add(MaxDiff1);
                    sqlite_cmd.Parameters.Add(MtrsAtLimit1);
                    sqlite_cmd.Parameters.Add(PctAtLimit1);
                    sqlite_cmd.Parameters.Add(numoflocations);
                    sqlite_cmd.Parameters.Add(dataset1);
                    // clean up
                    sqlite_cmd.CommandText = "DELETE From Zbands WHERE ([Zbands] . filename = @filesel)";
                    sqlite_cmd.Parameters.AddWithValue("@filesel", filesel);
                    sqlite_cmd.ExecuteNonQuery();
                    foreach (DataRow drup in ZBandsdt.Rows)
                    {
                        // The insert statement with parameter values
                        sqlite_cmd.CommandText = @"INSERT INTO Zbands   (region,filename,Band,Level,MaxNMtrs,MaxDiff,MtrsAtLimit,PctAtLimit,numoflocations,dataset)  
                              VALUES (@region1,@filename1,@Band1,@Level1,@MaxNMtrs1,@MaxDiff1,@MtrsAtLimit1,@PctAtLimit1,@numoflocations,@dataset)";
                        // Assign values to columns
                        region1.Value = drup[0];
                        filename1.Value = drup[1];
                        Band1.Value = drup[2];
                        Level1.Value = drup[3];
                        MaxNMtrs1.Value = drup[4];
                        MaxDiff1.Value = drup[5];
                        MtrsAtLimit1.Value = drup[6];
                        PctAtLimit1.Value = drup[7];
                        numoflocations.Value = drup[8];
                        dataset1.Value = drup[9];
                        sqlite_cmd.ExecuteNonQuery();
                    }

                    // Commit the transaction; updating database
                    mytransaction.Commit();
                }
                sqlite_conn.Close(); // Close the connection with the database
            }

            catch (Exception Ex)
            {
                throw;
            }
        }

        public void updateRbands(DataTable tablename, string filename, string filesel)
        {
            if (!Globals.loadImage)
            {
                return;
            }

            DataTable RbandsdT = tablename.Copy();
            // The string identifying the SQLite data source that we wish to connect to	
            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand sqlite_cmd = new SQLiteCommand(sqlite_conn);
            try
            {
                sqlite_conn.Open();
                // Define a transaction; updating ";

                using (SQLiteTransaction mytransaction = sqlite_conn.BeginTransaction())
                {
                    // Create an SQLiteParameter object, later used as @region1
                    SQLiteParameter region1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @filename1
                    SQLiteParameter filename1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @Band1
                    SQLiteParameter Band1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @Level1
                    SQLiteParameter Level1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @MaxNMtrs1
                    SQLiteParameter MaxNMtrs1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @MaxDiff1
                    SQLiteParameter MaxDiff1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @MtrsAtLimit1
                    SQLiteParameter MtrsAtLimit1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @PctAtLimit1
                    SQLiteParameter PctAtLimit1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @numoflocations
                    SQLiteParameter numoflocations = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @dataset
                    SQLiteParameter dataset1 = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @Tcolumn
                    SQLiteParameter Tcolumn = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @Trow
                    SQLiteParameter Trow = sqlite_cmd.CreateParameter();
                    // Set the parameter name in the statement
                    region1.ParameterName = "@region1";
                    filename1.ParameterName = "@filename1";
                    Band1.ParameterName = "@Band1";
                    Level1.ParameterName = "@Level1";
                    MaxNMtrs1.ParameterName = "@MaxNMtrs1";
                    MaxDiff1.ParameterName = "@MaxDiff1";
                    MtrsAtLimit1.ParameterName = "@MtrsAtLimit1";
                    PctAtLimit1.ParameterName = "@PctAtLimit1";
                    numoflocations.ParameterName = "@numoflocations";
                    dataset1.ParameterName = "@dataset";
                    Tcolumn.ParameterName = "@Tcolumn";
                    Trow.ParameterName = "@Trow";

                    //Add prepared SQL statements into the command
                    sqlite_cmd.Parameters.Add(region1);
                    sqlite_cmd.Parameters.Add(filename1);
                    sqlite_cmd.Parameters.Add(Band1);
                    sqlite_cmd.Parameters.Add(Level1);
                    sqlite_cmd.Parameters.Add(MaxNMtrs1);
                    sqlite_cmd.Parameters.Add(MaxDiff1);
                    sqlite_cmd.Parameters.Add(MtrsAtLimit1);
                    sqlite_cmd.Parameters.Add(PctAtLimit1);
                    sqlite_cmd.Parameters.Add(numoflocations);
                    sqlite_cmd.Parameters.Add(dataset1);
                    sqlite_cmd.Parameters.Add(Tcolumn);
                    sqlite_cmd.Parameters.Add(Trow);

                    // clean up
                    sqlite_cmd.CommandText = "DELETE From Rbands WHERE ([Rbands] . filename = @filesel)";
                    sqlite_cmd.Parameters.AddWithValue("@filesel", filesel);
                    sqlite_cmd.ExecuteNonQuery();
                    foreach (DataRow drup in RbandsdT.Rows)
                    {
                        // The insert statement with parameter values
                        sqlite_cmd.CommandText = @"INSERT INTO Rbands   (region,filename,Band,Level,MaxNMtrs,MaxDiff,MtrsAtLimit,PctAtLimit,numoflocations,dataset,Tcolumn,Trow)  
                              VALUES (@region1,@filename1,@Band1,@Level1,@MaxNMtrs1,@MaxDiff1,@MtrsAtLimit1,@PctAtLimit1,@numoflocations,@dataset,@Tcolumn,@Trow)";
                        // Assign values to columns
                        region1.Value = drup[0];
                        filename1.Value = drup[1];
                        Band1.Value = drup[2];
                        Level1.Value = drup[3];
                        MaxNMtrs1.Value = drup[4];
                        MaxDiff1.Value = drup[5];
                        MtrsAtLimit1.Value = drup[6];
                        PctAtLimit1.Value = drup[7];
                        numoflocations.Value = drup[8];
                        dataset1.Value = drup[9];
                        Tcolumn.Value = drup[10];
                        Trow.Value = drup[11];
                        sqlite_cmd.ExecuteNonQuery();
                    }

                    // Commit the transaction; updating database
                    mytransaction.Commit();
                }
                sqlite_conn.Close(); // Close the connection with the database
            }

            catch (Exception Ex)
            {
                throw;
            }
        }

        public void initlorPhase_Report(string filename)
        {
            // The string identifying the SQLite data source that we wish to connect to	
            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand sqlite_cmd = new SQLiteCommand(sqlite_conn);
            try
            {
                sqlite_conn.Open();
                sqlite_cmd.CommandText = "DELETE From phasereport";
                sqlite_cmd.ExecuteNonQuery();
                sqlite_conn.Close(); // Close the connection with the database
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        //******************indexKL******
        public void createPhaserpt(DataTable tableName, string filename, string tablename)
        {
            if (!Globals.loadImage)
            {
                return;
            }

            DataTable dtphasereport = tableName.Copy();
            // The string identifying the SQLite data source that we wish to connect to	
            SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
            SQLiteCommand sqlite_cmd = new SQLiteCommand(sqlite_conn);
            try
            {
                sqlite_conn.Open();
                // Define a transaction; updating ";

                using (SQLiteTransaction mytransaction = sqlite_conn.BeginTransaction())
                {
                    // Create an SQLiteParameter object, later used as @levels
                    SQLiteParameter levels = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @mtrs
                    SQLiteParameter mtrs = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @area
                    SQLiteParameter area = sqlite_cmd.CreateParameter();
                    // Create an SQLiteParameter object, later used as @canvoltmtrs
                    SQLiteParameter canvoltmtrs = sqlite_cmd.CreateParameter();
                    // Set the parameter name in the statement
                    levels.ParameterName = "@levels";
                    mtrs.ParameterName = "@mtrs";
                    area.ParameterName = "@area";
                    canvoltmtrs.ParameterName = "@canvoltmtrs";
                    //Add prepared SQL statements into the command
                    sqlite_cmd.Parameters.Add(levels);
                    sqlite_cmd.Parameters.Add(mtrs);
                    sqlite_cmd.Parameters.Add(area);
                    sqlite_cmd.Parameters.Add(canvoltmtrs);
                    // clean up
                    sqlite_cmd.CommandText = "Delete From [" + tablename + "]";
                    sqlite_cmd.ExecuteNonQuery();
                    foreach (DataRow drup in dtphasereport.Rows)
                    {
                        // The insert statement with parameter values
                        sqlite_cmd.CommandText = "INSERT INTO [" + tablename + "]   (levels,mtrs,area,canvoltmtrs)  VALUES (@levels,@mtrs,@area,@canvoltmtrs)";
                        // Assign values to columns
                        levels.Value = drup[0];
                        mtrs.Value = drup[1];
                        area.Value = drup[2];
                        canvoltmtrs.Value = drup[3];
                        sqlite_cmd.ExecuteNonQuery();
                    }

                    // Commit the transaction; updating database
                    mytransaction.Commit();
                }
                sqlite_conn.Close(); // Close the connection with the database
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        public void loadLockmetrics(DataTable tableName, string filename, string tblname)
        {
            if (Globals.loadImage)
            {
                DataTable dtphasereport = tableName.Copy();
                // The string identifying the SQLite data source that we wish to connect to	
                SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
                SQLiteCommand sqlite_cmd = new SQLiteCommand(sqlite_conn);
                try
                {
                    sqlite_conn.Open();
                    // Define a transaction; updating ";

                    using (SQLiteTransaction mytransaction = sqlite_conn.BeginTransaction())
                    {
                        // Create an SQLiteParameter object, later used as @region1
                        SQLiteParameter region1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @filename1
                        SQLiteParameter filename1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @Band1
                        SQLiteParameter Band1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @Level1
                        SQLiteParameter Level1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @MaxNMtrs1
                        SQLiteParameter MaxNMtrs1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @MaxDiff1
                        SQLiteParameter MaxDiff1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @MtrsAtLimit1
                        SQLiteParameter MtrsAtLimit1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @PctAtLimit1
                        SQLiteParameter PctAtLimit1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @numoflocations
                        SQLiteParameter numoflocations = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @dataset
                        SQLiteParameter dataset1 = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @Tcolumn
                        SQLiteParameter Tcolumn = sqlite_cmd.CreateParameter();
                        // Create an SQLiteParameter object, later used as @Trow
                        SQLiteParameter Trow = sqlite_cmd.CreateParameter();
                        // Set the parameter name in the statement
                        region1.ParameterName = "@region1";
                        filename1.ParameterName = "@filename1";
                        Band1.ParameterName = "@Band1";
                        Level1.ParameterName = "@Level1";
                        MaxNMtrs1.ParameterName = "@MaxNMtrs1";
                        MaxDiff1.ParameterName = "@MaxDiff1";
                        MtrsAtLimit1.ParameterName = "@MtrsAtLimit1";
                        PctAtLimit1.ParameterName = "@PctAtLimit1";
                        numoflocations.ParameterName = "@numoflocations";
                        dataset1.ParameterName = "@dataset";
                        Tcolumn.ParameterName = "@Tcolumn";
                        Trow.ParameterName = "@Trow";

                        //Add prepared SQL statements into the command
                        sqlite_cmd.Parameters.Add(region1);
                        sqlite_cmd.Parameters.Add(filename1);
                        sqlite_cmd.Parameters.Add(Band1);
                        sqlite_cmd.Parameters.Add(Level1);
                        sqlite_cmd.Parameters.Add(MaxNMtrs1);
                        sqlite_cmd.Parameters.Add(MaxDiff1);
                        sqlite_cmd.Parameters.Add(MtrsAtLimit1);
                        sqlite_cmd.Parameters.Add(PctAtLimit1);
                        sqlite_cmd.Parameters.Add(numoflocations);
                        sqlite_cmd.Parameters.Add(dataset1);
                        sqlite_cmd.Parameters.Add(Tcolumn);
                        sqlite_cmd.Parameters.Add(Trow);
                        // clean up
                        sqlite_cmd.CommandText = "Delete From [" + tblname + "]";
                        sqlite_cmd.ExecuteNonQuery();
                        foreach (DataRow drup in dtphasereport.Rows)
                        {
                            // The insert statement with parameter values
                            sqlite_cmd.CommandText = "INSERT INTO [" + tblname + "]   (region,filename,Band,Level,MaxNMtrs,MaxDiff,MtrsAtLimit,PctAtLimit,numoflocations,dataset,Tcolumn,Trow) " +
                            "VALUES (@region1,@filename1,@Band1,@Level1,@MaxNMtrs1,@MaxDiff1,@MtrsAtLimit1,@PctAtLimit1,@numoflocations,@dataset,@Tcolumn,@Trow)";
                            // Assign values to columns
                            region1.Value = drup[0];
                            filename1.Value = drup[1];
                            Band1.Value = drup[2];
                            Level1.Value = drup[3];
                            MaxNMtrs1.Value = drup[4];
                            MaxDiff1.Value = drup[5];
                            MtrsAtLimit1.Value = drup[6];
                            PctAtLimit1.Value = drup[7];
                            numoflocations.Value = drup[8];
                            dataset1.Value = drup[9];
                            Tcolumn.Value = drup[10];
                            Trow.Value = drup[11];
                            sqlite_cmd.ExecuteNonQuery();
                        }

                        // Commit the transaction; updating database
                        mytransaction.Commit();
                    }
                    sqlite_conn.Close(); // Close the connection with the database
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Load Died");
                    throw;
                }
            }
        }
 

        public string GetSinglefield(string filename, string sql)
        {
            string strrtrn;

            string connstr = "Data Source=" + Globals.dbPath + filename + ";Version=3;";

            SQLiteConnection SQLiveCon = new SQLiteConnection(connstr);

            SQLiveCon.Open();

            SQLiteCommand command = new SQLiteCommand(SQLiveCon);
            command.CommandText = sql;

            object tate = command.ExecuteScalar();

            SQLiveCon.Close();

            if (tate != null)

                return strrtrn = tate.ToString();

            return string.Empty;
        }
        #endregion

    }

}
