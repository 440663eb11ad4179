/*
 * Builds per-node metric tables from the "sim" database and hands them to SqlLib load methods. It
 * also scores how many meter bus values appear in equipment bus lists, maps an integer to a band
 * constant, and moves grid data to and from CSV files through file dialogs. CopyDataGridToReports
 * chains a frequency table and two netmatch results into report loads. All methods share the one
 * SqlLib in the sql field except getMetricsR, which creates its own instance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Linq;

namespace ZALDARIO
{

    public class ReportService
    {
        /// <summary>
        /// Created once in the constructor and reused by every method that queries or loads data,
        /// apart from getMetricsR.
        /// </summary>
        Subsystem.SqlLib sql;

        public ReportService()
        {
            sql = new Subsystem.SqlLib();
        }

        /// <summary>
        /// Fills one row per node D1 to D30 in a 21-column table, and each lookup feeds the next.
        /// The larger magnitude of row[1] and row[2] picks the meter value, that value names a bus,
        /// the bus kV text selects coordinates, and the coordinate element name selects convratio.
        /// The table is then loaded under "metrics" plus fileSel.
        /// </summary>
        public void getMetrics(string fileSel)
        {
            DataTable simdata = new DataTable();
            DataTable tempdata = new DataTable();

            //1
            for (int i = 0; i <= 20; i++)
            {
                // The columns get default names, so every later step addresses them only by index
                // 0 to 20.
                simdata.Columns.Add();
            }
            //2
            for (int k = 1; k <= 30; k++) {
                DataRow row = simdata.NewRow();
                string nodenum = "D" + Convert.ToString(k);
                row[0] = k;
                // fileSel becomes part of a quoted table name with any embedded double quote
                // doubled, so a"b yields "a""b_rpt_mth". The remaining values bind to the ?
                // markers in order.
                row[12] = sql.ExecuteScalar("sim", "select ABS(wdrx_gal) WDtrxga from \"" + fileSel.Replace("\"", "\"\"") + "_rpt_mth\" where Bus2 = ? union select ABS(dvar) WDtrxga from rpt_mth where Bus1 = ? and filesel = ?", nodenum, nodenum, fileSel);
                //meters
                row[11] = sql.ExecuteScalar("sim", "select (wdrx_gal) WDtrxga from \"" + fileSel.Replace("\"", "\"\"") + "_rpt_mth\" where Bus2 = ? union select (dvarg_wt) WDtrxga from rpt_mth where Bus1 = ? and filesel = ?", nodenum, nodenum, fileSel);

                row[1] = sql.ExecuteScalar("sim", "select wdkw from rpt_mtr where Bus2 = ? and filesel = ?", nodenum, fileSel); //kva1 vmag1
                row[2] = sql.ExecuteScalar("sim", "select wdkw from rpt_mtr where Bus1 = ? and filesel = ?", nodenum, fileSel); //kva2 vmag2
                // Defaults are row[11] for the bus value and row[1] for the kW value, and both are
                // replaced only when |row[2]| > |row[1]|. For example, row[1]=-5 and row[2]=3 keep
                // the defaults, and equal magnitudes also keep them.
                row[10] = row[11];
                double value = Convert.ToDouble(row[1]);
                double value2 = Convert.ToDouble(row[2]);
                row[20] = row[1];
                //cycle mva and mvar lines
                if (Math.Abs(value2) > Math.Abs(value))
                {
                    row[10] = row[12];
                    row[20] = row[2];
                }
                // This text is placed directly inside single quotes in the next query.
                string busname = Convert.ToString(row[10]);
                //get given bus data
                tempdata = sql.GetSqlList("sim", "select kV,NumPhases,X1pu,R1pu,Connection from DSSCircuit_BusNames where Elem1 = '" + busname + "'");
                // Only the first result row is read, so a bus with no match throws
                // IndexOutOfRangeException here and stops the whole loop.
                row[13] = tempdata.Rows[0][0].ToString();
                string cond = tempdata.Rows[0][0].ToString();
                row[6] = tempdata.Rows[0][1];
                int ph = Convert.ToInt32(row[6]);
                row[7] = tempdata.Rows[0][2];
                row[8] = tempdata.Rows[0][3];
                row[14] = tempdata.Rows[0][4].ToString();
                // Both ondir and cond take the last two characters of the kV text, trimmed. For
                // example, "12.47" gives "47", and Math.Max keeps a one-character value such as
                // "7" whole.
                string ondir = cond.Substring(Math.Max(cond.Length - 2, 0)).Trim();
                cond = cond.Substring(Math.Max(cond.Length - 2, 0)).Trim();
                // A negative NumPhases appends " 2" and any other value appends " 1", so "47"
                // becomes "47 1".
                if (ph < 0)
                {
                    cond += " 2";
                }
                else
                {
                    cond += " 1";
                }
                row[15] = cond;
                tempdata.Clear();
                // cond acts as a LIKE suffix, so the first Elem1 that contains xmr_lv and ends
                // with, for example, "47 1" supplies name and the x, y, z values.
                tempdata = sql.GetSqlList("sim", "SELECT Elem1,x,y,z FROM DSSCircuit_BusCoords where Elem1 like '%xmr_lv%" + cond + "'");
                row[5] = tempdata.Rows[0][0];
                string name = tempdata.Rows[0][0].ToString();
                row[16] = tempdata.Rows[0][1];
                row[17] = tempdata.Rows[0][2];
                row[18] = tempdata.Rows[0][3];
                row[19] = sql.ExecuteScalar("sim", "select convratio from rpt_skmod where Bus2 = ? and filesel = ? and devname = ?", nodenum, fileSel, name);

                // Convert.ToInt16 rounds half to even, so 0.5 becomes 0 and 1.5 becomes 2. A value
                // outside -32768 to 32767 throws OverflowException.
                int xphase = Convert.ToInt16(row[6]);
                int yphase = Convert.ToInt16(row[7]);
                int zphase = Convert.ToInt16(row[8]);
                int xbus = Convert.ToInt16(row[16]);
                int ybus = Convert.ToInt16(row[17]);
                int zbus = Convert.ToInt16(row[18]);

                // This is the straight-line distance between (xbus,ybus,zbus) and
                // (row[6],row[7],row[8]), divided by 7. For example, (3,4,0) against (0,0,0) gives
                // 5/7, about 0.714.
                row[9] = Math.Sqrt(Math.Pow(xbus - xphase, 2) + Math.Pow(ybus - yphase, 2) + Math.Pow(zbus - zphase, 2)) / 7;
                //convmeter

                row[3] = sql.ExecuteScalar("sim", "select numequipmentexceptmeters from rpt_meta where devname = ? and filesel = ? and ondir = ?", nodenum, fileSel, ondir);

                // A row is added only after all its lookups succeed. An exception in any node
                // leaves the table unloaded.
                simdata.Rows.Add(row);

            }

            sql.loadmetrics(simdata, "sim", "metrics" + fileSel);

        }

        /// <summary>
        /// Runs the same pipeline as getMetrics but for D1 to D40. Its rpt_mth, rpt_mtr, rpt_skmod
        /// and rpt_meta queries skip names containing tpmtr. It also stores wTPMkw in row[4], which
        /// getMetrics leaves empty, and it loads through loadRmetrics under fileSel alone.
        /// </summary>
        public void getMetricsR(string fileSel)
        {
            //convmeter
            DataTable simdata = new DataTable();
            DataTable tempdata = new DataTable();
            // This local SqlLib shadows the sql field, so every query and the final load here use
            // it.
            Subsystem.SqlLib sql = new Subsystem.SqlLib();

            tempdata.Clear();
            simdata.Clear();

            //redpoints
            var resultcount = 40;

            for (var i = 0; i <= 20; i++)
            {
                simdata.Columns.Add();
            }

            //2
            for (var k = 1; k <= resultcount; k++)
            {
                DataRow row = simdata.NewRow();
                string nodenum = "D" + Convert.ToString(k);

                row[0] = k;
                //bus1
                row[12] = sql.ExecuteScalar("sim", "select ABS(wdrx_gal) WDtrxga from \"" + fileSel.Replace("\"", "\"\"") + "_rpt_mth\" where Bus2 = ? union select ABS(dvar) WDtrxga from rpt_mth where Bus1 = ? and Name Not Like '%tpmtr%' and filesel = ?", nodenum, nodenum, fileSel);

                //meters
                row[11] = sql.ExecuteScalar("sim", "select (wdrx_gal) WDtrxga from \"" + fileSel.Replace("\"", "\"\"") + "_rpt_mth\" where Bus2 = ? union select (dvarg_wt) WDtrxga from rpt_mth where Bus1 = ? and Name Not Like '%tpmtr%' and filesel = ?", nodenum, nodenum, fileSel);

                //kva1
                row[1] = sql.ExecuteScalar("sim", "select wdkw from rpt_mtr where Bus2 = ? and Name Not Like '%tpmtr%' and filesel = ?", nodenum, fileSel);

                //tpkva
                row[4] = sql.ExecuteScalar("sim", "select wTPMkw from rpt_mtr where Bus2 = ? and Name Not Like '%tpmtr%' and filesel = ?", nodenum, fileSel ?? "");

                //kva2
                row[2] = sql.ExecuteScalar("sim", "select wdkw from rpt_mtr where Bus1 = ? and Name Not Like '%tpmtr%' and filesel = ?", nodenum, fileSel);

                row[10] = row[11];
                double value = Convert.ToDouble(row[1]);
                double value2 = Convert.ToDouble(row[2]);

                row[20] = row[1];

                //cycle mva and mvar lines
                if (Math.Abs(value2) > Math.Abs(value))
                {
                    row[10] = row[12];
                    row[20] = row[2];
                }

                string busname = Convert.ToString(row[10]);

                //get given bus data
                tempdata = sql.GetSqlList("sim", "select kV,NumPhases,X1pu,R1pu,Connection from DSSCircuit_BusNames where Elem1 = '" + busname + "'");
                row[13] = tempdata.Rows[0][0].ToString();

                string cond = tempdata.Rows[0][0].ToString();

                row[6] = tempdata.Rows[0][1];
                int tempphase = Convert.ToInt32(row[6]);

                row[7] = tempdata.Rows[0][2];
                row[8] = tempdata.Rows[0][3];
                row[14] = tempdata.Rows[0][4].ToString();

                string ondir = cond.Substring(Math.Max(cond.Length - 2, 0)).Trim();
                cond = cond.Substring(Math.Max(cond.Length - 2, 0)).Trim();
                // The phase digit is chosen the same way as in getMetrics, so the coordinate match
                // and the value saved in row[15] follow identical rules.
                if (tempphase < 0)
                {
                    cond += " 2";
                }
                else
                {
                    cond += " 1";
                }
                row[15] = cond;
                tempdata.Clear();
                tempdata = sql.GetSqlList("sim", "SELECT Elem1,x,y,z FROM DSSCircuit_BusCoords where Elem1 like '%xmr_lv%" + cond + "'");

                row[5] = tempdata.Rows[0][0];
                string name = tempdata.Rows[0][0].ToString();

                row[16] = tempdata.Rows[0][1];
                row[17] = tempdata.Rows[0][2];
                row[18] = tempdata.Rows[0][3];
                row[19] = sql.ExecuteScalar("sim", "select convratio from rpt_skmod where Bus2 = ? and Name Not Like '%tpmtr%' and filesel = ? and devname = ?", nodenum, fileSel, name);

                int xphase = Convert.ToInt16(row[6]);
                int yphase = Convert.ToInt16(row[7]);
                int zphase = Convert.ToInt16(row[8]);
                int xbus = Convert.ToInt16(row[16]);
                int ybus = Convert.ToInt16(row[17]);
                int zbus = Convert.ToInt16(row[18]);

                //sqrt((y - y1)2 + (x - x1)2 + (z - z1)2)
                row[9] = Math.Sqrt(Math.Pow(xbus - xphase, 2) + Math.Pow(ybus - yphase, 2) + Math.Pow(zbus - zphase, 2)) / 7;

                row[3] = sql.ExecuteScalar("sim", "select numequipmentexceptmeters from rpt_meta where devname = ? and Name Not Like '%tpmtr%' and filesel = ? and ondir = ?", nodenum, fileSel, ondir);

                simdata.Rows.Add(row);
            }

            sql.loadRmetrics(simdata, "sim", fileSel);
        }

        /// <summary>
        /// Any filesel other than Constants.base1 becomes empty, so the equipment table name
        /// reduces to "_equiplist". raw selects bus2 instead of bus1. Each row of scl's _rpt_mth
        /// table yields a match count, a rounded percentage and its bus2 text.
        /// </summary>
        public DataTable netmatch(string scl, string filesel, bool raw)
        {
            DataTable dt = new DataTable();
            DataTable eqtable = new DataTable();

            DataTable netfreqcon = new DataTable();
            List<string> netmtr = new List<string>();
            List<string> netli = new List<string>();

            netfreqcon.Columns.Add(Constants.matching, typeof(int));
            netfreqcon.Columns.Add(Constants.matchingpercent, typeof(float));
            netfreqcon.Columns.Add(Constants.matchingkva, typeof(string));
            
            if (filesel != Constants.base1) {
                filesel = "";
            }

            //network list
            if (raw == true)
            {

                // Both variants drop devnames containing xmr or xfmr, so transformer equipment
                // never enters netli.
                eqtable = sql.GetDataSet("sim", "SELECT bus2 FROM " + filesel + "_equiplist where devname Not like '%xmr%' and devname Not Like '%xfmr%'");
            }
            else
            {
                eqtable = sql.GetDataSet("sim", "SELECT bus1 FROM " + filesel + "_equiplist where devname Not like '%xmr%' and devname Not Like '%xfmr%'");
            }
            foreach (DataRow row in eqtable.Rows)
            {
                // The direct string cast throws InvalidCastException on a NULL bus value.
                netli.Add((string)row[0]);
            }

            netli.Sort();

            //scl transformer list
            dt = sql.GetDataSet("sim", "SELECT devname, bus2, WHtrxga FROM " + scl + "_rpt_mth where devname Not Like '%OPENDSS%' and Bus1 like '%xmr_lv%'");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                netmtr.Clear();
                // Starting at index 2 skips devname and bus2, so with this three-column select
                // only WHtrxga is compared. The count is therefore 0 or 1 and the percentage is 0
                // or 100.
                for (int k = 2; k < dt.Columns.Count; k++)
                {
                    netmtr.Add(dt.Rows[i][k].ToString());
                }
                // Empty strings, including those from NULL values, are removed before counting.
                netmtr = netmtr.Where(x => x != "").ToList();

                int match = 0;
                for (int m = 0; m < netmtr.Count; m++)
                {
                    // The match ignores letter case, so "BUS1" matches "bus1".
                    if (netli.Contains(netmtr[m], StringComparer.OrdinalIgnoreCase) == true)
                    {
                        match++;
                    }
                }

                // An empty netmtr gives 0 rather than dividing by zero. For example, 2 matches out
                // of 3 would give 66.67.
                decimal percentage = netmtr.Count == 0 ? 0 : Math.Round(Convert.ToDecimal(match) / (decimal)netmtr.Count * 100, 2);
                netfreqcon.Rows.Add(new object[] { match, percentage, dt.Rows[i][1].ToString()});
            }

            // The matchingkva column is a string, so the descending sort is textual and "9" comes
            // before "10".
            netfreqcon.DefaultView.Sort = Constants.matchingkva + " DESC";
            netfreqcon = netfreqcon.DefaultView.ToTable();
            return netfreqcon;
        }

        /// <summary>
        /// The tests run in order and are not exclusive, so a later match overwrites an earlier
        /// one. A value of 9 or 10 first gets net812 and then ends as net810, while 11 keeps
        /// net812. Every int falls in at least one range, so netname is always taken from one of
        /// the constants.
        /// </summary>
        public string bands(int freq)
        {
            string netname = "";


            if (freq <= 4)
            {
                netname = Constants.low;
            }
            if (freq > 4 && freq <= 8)
            {
                netname = Constants.net48;
            }
            if (freq > 8 && freq <= 12)
            {
                netname = Constants.net812;
            }
            if (freq > 8 && freq <= 10)
            {
                netname = Constants.net810;
            }
            if (freq > 12 && freq <= 15)
            {
                netname = Constants.net1215;
            }
            if (freq > 15 && freq <= 18)
            {
                netname = Constants.net1518;
            }

            if (freq > 18 && freq <= 25)
            {
                netname = Constants.net1825;
            }
            if (freq > 25)
            {
                netname = Constants.macro;
            }

            return netname;
        }

        /// <summary>
        /// The grid's DataSource must be a DataTable. The text lines are built before the dialog
        /// opens, and they are written only if the user confirms.
        /// </summary>
        public void writeToCsv(DataGridView table)
        {
            FileDialog file = new SaveFileDialog();
            List<string> outputcsv = new List<string>();
            file.Filter = Constants.CsvFilter;

            outputcsv.Clear();
            DataTable dt = (DataTable)table.DataSource;
            
            string[] columnNames = dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();
            // Neither headers nor values are quoted, so a value containing the delimiter shifts
            // the columns of that line.
            string header = string.Join(Constants.CsvDelimiter, columnNames);
            outputcsv.Add(header);

            var results = from row in dt.AsEnumerable()
                          select string.Join(Constants.CsvDelimiter, row.ItemArray);
            outputcsv.AddRange(results);

            if (file.ShowDialog() == DialogResult.OK)
            {
                // WriteAllLines replaces any existing file at the chosen path.
                File.WriteAllLines(file.FileName, outputcsv);
            }
        }

        /// <summary>
        /// Reads a CSV whose first line names the columns and returns it only when the first column
        /// is named dtype. A cancelled dialog leaves the table without columns, which leads to the
        /// message and a null result, as does a wrong header. The message uses the first three
        /// characters of dtype.
        /// </summary>
        public DataTable csvRead(string dtype)
        {
            DataTable dt = new DataTable();
            //originaldatapoints
            FileDialog file = new OpenFileDialog();
            file.Filter = Constants.CsvFilter;
            if (file.ShowDialog() == DialogResult.OK && file.FileName != "")
            {
                // readtable is lazy, so First and Skip each open and read the file again.
                IEnumerable<string> query = readtable(file.FileName);
                // An empty file makes First throw InvalidOperationException. Splitting on plain
                // commas ignores any quoting.
                foreach (string columnname in query.First().Split(','))
                {
                    dt.Columns.Add(columnname);
                }
                foreach (string value in query.Skip(1))
                {
                    // A line with more fields than there are header columns makes Rows.Add throw
                    // ArgumentException.
                    dt.Rows.Add(value.Split(','));
                }
            }

            if (dt.Columns.Count > 0 && dt.Columns[0].ColumnName == dtype)
            {
                return dt;

            }
            else
            {
                MessageBox.Show(Constants.MsgPoints + dtype.Substring(0, 3) + Constants.MsgMisMatch);
                return null;
            }
        }

        /// <summary>
        /// Each enumeration opens its own StreamReader and disposes it when the enumeration
        /// finishes or is disposed.
        /// </summary>
        private static IEnumerable<string> readtable(string filename)
        {
            using (var sr = new StreamReader(filename))
            {
                while (!sr.EndOfStream)
                {
                    yield return sr.ReadLine();
                }
            }
        }

        /// <summary>
        /// dbname stays empty unless dblocation equals Constants.base1, and it serves as both the
        /// source table prefix and the report suffix. dblocation itself goes to netmatch, which
        /// applies the same base1 test.
        /// </summary>
        public void CopyDataGridToReports(string dblocation)
        {
            DataTable dt = new DataTable();
            string dbname = "";


            if (dblocation == Constants.base1)
            {
                dbname = dblocation;
            }

            //transformer frequency
            dt = sql.GetDataSet("sim", "select * from " + dbname + "_rpt_skpeakw_freq");
            // The column indexer returns null for a missing name, so any absent source column
            // throws NullReferenceException. Lines that assign a column its own name still require
            // that column to exist.
            dt.Columns[Constants.FreqBand].ColumnName = Constants.ColFreqBand;
            dt.Columns[Constants.NetName].ColumnName = Constants.ColNetName;
            dt.Columns[Constants.frequency].ColumnName = Constants.frequency;
            dt.Columns[Constants.ColBus].ColumnName = Constants.ColBus;
            dt.Columns[Constants.kvabin].ColumnName = Constants.ColKva2;
            dt.Columns[Constants.kvacycle3].ColumnName = Constants.ColKva1;
            dt.Columns[Constants.ColOverUnder].ColumnName = Constants.ColOverUnder;
            sql.loadFFTrpt(dt, Constants.base1, Constants.rpt + dbname);

            //scl transformer match
            dt.Clear();
            dt.Columns.Clear();
            // netmatch returns a new table, so dt now refers to the SCL match result, and the next
            // netmatch call replaces it again.
            dt = netmatch(Constants.scl, dblocation, false);
            sql.loadSCLrpt(dt, Constants.base1, Constants.rpt + dbname);

            //Network Match
            dt.Clear();
            dt.Columns.Clear();
            dt = netmatch(Constants.netm, dblocation, false);
            sql.loadNetrpt(dt, Constants.base1, Constants.rpt + dbname);
        }

    }
}
