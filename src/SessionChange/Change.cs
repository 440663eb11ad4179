/*
 * Loads band readings for one selected session from a current table and a previous table over the
 * "LPR" connection, turns each pair of cells into a comparison value, and shows the result in a
 * grid with cells coloured against an upper and a lower limit. A list selection or any option
 * change runs allMethod. allMethod calls filterCompleteSessions, which queries the database and
 * refills the shared tables m_currentSessionBands, m_prevSessionBands, m_currentSession and
 * m_filteredSession. It then optionally averages by energy, averages per day or filters by the
 * Days table, and finally recolours the grid. The averaging and filtering helpers read those
 * shared tables, so filterCompleteSessions must run before them. Current and previous rows are
 * paired by position, not by key. The Save CSV button writes whatever table is bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Subsystem;

namespace SessionChange
{
    /// <summary>
    /// This form is used to calculate the percentage of DF change per energy per day.
    /// Provides users with the ability to see past DF change per energy.
    /// </summary>
    public class Change : Form
    {
        /// <summary>
        /// Query helper; every query in this form goes through the "LPR" connection name.
        /// </summary>
        private SqlLib m_sqlLib = new SqlLib();
        /// <summary>
        /// Per-session result table: after a load it has the band table's columns, with each cell
        /// from column 2 on replaced by the chosen calculation. averageTable and filterByDate read
        /// it.
        /// </summary>
        private DataTable m_currentSession = new DataTable();
        /// <summary>
        /// Rows of m_currentSession whose Time appears in the Days table; filterByDate rebuilds it
        /// on every load.
        /// </summary>
        private DataTable m_filteredSession = new DataTable();
        /// <summary>
        /// Raw readings from the prefix + "1" table. Rows are paired by index with
        /// m_prevSessionBands, so the previous table needs at least as many rows, in the same
        /// order.
        /// </summary>
        private DataTable m_currentSessionBands = new DataTable();
        /// <summary>
        /// Raw readings from the prefix + "2" table, used as the "Prev" side of every calculation.
        /// </summary>
        private DataTable m_prevSessionBands = new DataTable();

        /// <summary>
        /// Stays true until the first list selection has finished a refresh. It stops the Field 1
        /// handler from loading data while the constructor is still setting Field 1 checked.
        /// </summary>
        private bool m_connect = true;

        private IContainer components = null;
        private SplitContainer splitContainer3;
        private TextBox textBox1;
        private ListBox listBox1;
        private DataGridView dataGridView1;
        private RadioButton radioButton3;
        private RadioButton radioButtonAllBands;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton5;
        private RadioButton tcRadioButton;
        private RadioButton moRadioButton;
        private Label label2;
        private Label label1;
        private TextBox textBox2;
        private RadioButton radioButtonField2;
        private RadioButton radioButtonField1;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private GroupBox groupBox5;
        private RadioButton radioButtonDays;
        private RadioButton radioButtonAverage;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private RadioButton radioButton4;
        private NumericUpDown lowerLimitUpDown;
        private NumericUpDown upperLimitUpDown;
        private Button button1;
        private CheckBox checkBox1;

        /// <summary>
        /// Builds the controls and keeps the left panel's width fixed when the form resizes. It
        /// selects Field 1, which does not refresh because m_connect is still true, and the "None"
        /// averaging option, then fills the list with the sessions from the Tc table.
        /// </summary>
        public Change()
        {
            InitializeComponent();

            splitContainer3.FixedPanel = FixedPanel.Panel1;
            radioButtonField1.Checked = true;
            radioButton4.Checked = true;

            getIsotopes("Tc");

        }

        /// <summary>
        /// Obtains session with isotope system info.
        /// </summary>
        private void filterCompleteSessions(List<string> sel)
        {

                // Rebuilds every shared table for the entries in sel. It empties the band tables,
                // reads system and phantom names for the title, queries current and previous
                // readings, computes m_currentSession cell by cell, renders it and refreshes
                // m_filteredSession.
                m_currentSessionBands.Clear();

                // The rows were just cleared, so All() over an empty row set is true for every
                // column. Every column is therefore removed, and the Merge calls below rebuild the
                // schema from the query results.
                foreach (DataColumn column in m_currentSessionBands.Columns.Cast<DataColumn>().ToArray())
                {
                    if (m_currentSessionBands.AsEnumerable().All(dr => dr.IsNull(column)))
                    {
                        m_currentSessionBands.Columns.Remove(column);
                    }
                }

                m_prevSessionBands.Clear();

                foreach (DataColumn column in m_prevSessionBands.Columns.Cast<DataColumn>().ToArray())
                {
                    if (m_prevSessionBands.AsEnumerable().All(dr => dr.IsNull(column)))
                    {
                        m_prevSessionBands.Columns.Remove(column);
                    }
                }

                DataTable t = new DataTable();

                DataTable t1 = new DataTable();

                string system = "", phantom = "";

                // m_currentSession is emptied here, and its columns are pruned only above 40
                // columns. It is replaced by a copy of the current bands further down in any case.
                m_currentSession.Clear();

                if (m_currentSession.Columns.Count > 40)
                {
                    foreach (DataColumn column in m_currentSession.Columns.Cast<DataColumn>().ToArray())
                    {
                        if (m_currentSession.AsEnumerable().All(dr => dr.IsNull(column)))
                        {
                            m_currentSession.Columns.Remove(column);
                        }
                    }
                }


                // Field 2 reads the 'SystemName1' and 'RO_Phantom_Name' setup rows, while Field 1
                // below reads the ones ending in 2. A "No data" result disables the Calculation
                // group; only the Field 1 handler enables it again.
                if (this.radioButtonField2.Checked) {
                    system = m_sqlLib.GetSinglefield("LPR", "SELECT DISTINCT(Name) FROM Setup WHERE Parameter = 'SystemName1'");
                    phantom = m_sqlLib.GetSinglefield("LPR", @"SELECT DISTINCT(Name) FROM Setup WHERE Parameter = 'RO_Phantom_Name'");
                    if (system == "No data" || phantom == "No data")
                    {
                        groupBox4.Enabled = false;
                    }
                }
                if (this.radioButtonField1.Checked){
                    system = m_sqlLib.GetSinglefield("LPR", @"SELECT DISTINCT(Name) FROM Setup WHERE Parameter = 'SystemName2'");
                    phantom = m_sqlLib.GetSinglefield("LPR", @"SELECT DISTINCT(Name) FROM Setup WHERE Parameter = 'RO_Phantom_Name2'");
                    if (system == "No data" || phantom == "No data")
                    {
                        groupBox4.Enabled = false;
                    }
                }

                // Table names come from this prefix plus "1" for current and "2" for previous.
                // Field 1 reads g1 and g2; Field 2 reads g21 and g22.
                string tablePrefix = "g";

                this.Text = "Change      " + phantom + "    " + system + "   ";

                if (this.radioButtonField2.Checked)
                {
                    tablePrefix = "g2";

                    this.Text = "Change    field 2    " + phantom + "    " + system + "   ";
                }


                // "Show All Sessions" loads both tables completely and ignores sel.
                if (checkBox1.Checked == true)
                {

                    m_currentSessionBands = m_sqlLib.GetDataSet("LPR", "SELECT Time, g1 AS Session, B1, B2, B3, B4, B5, B6, B7, B8, B9, B10, B11, B12 FROM " + tablePrefix + "1");
                    m_prevSessionBands = m_sqlLib.GetDataSet("LPR", "SELECT Time, g1 AS Session, B1, B2, B3, B4, B5, B6, B7, B8, B9, B10, B11, B12 FROM " + tablePrefix + "2");
                }
                else
                {

                    // Each entry has its last character moved behind a "g": "AB 7" becomes "AB" +
                    // "g7" = "ABg7". LIKE '%ABg7' then matches any Time ending in that text.
                    // Quotes are doubled so the value stays one SQL literal.
                    for (int i = 0; i < sel.Count; i++)
                    {
                        string time = sel[i].Substring(0, sel[i].Length - 1).Trim();
                        time = time + "g" + sel[i].Substring(sel[i].Length - 1, 1);
                        t1 = m_sqlLib.GetDataSet("LPR", "SELECT Time, g1 AS Session, B1, B2, B3, B4, B5, B6, B7, B8, B9, B10, B11, B12 FROM " + tablePrefix + "1 WHERE Time Like '%" + time.Replace("'", "''") + "'");
                        // The first Merge gives the column-less table the query's columns; later
                        // merges append rows. The table has no primary key, so a row matched by
                        // two entries appears twice.
                        m_currentSessionBands.Merge(t1);
                        t1.Clear();


                        t = m_sqlLib.GetDataSet("LPR", "SELECT Time, g1 AS Session, B1, B2, B3, B4, B5, B6, B7, B8, B9, B10, B11, B12 FROM " + tablePrefix + "2" + " WHERE Time Like '%" + time.Replace("'", "''") + "'");
                        m_prevSessionBands.Merge(t);
                        t.Clear();
                    }
                }

                // The copy keeps Time and Session as they are; only cells from column 2 on are
                // overwritten below.
                m_currentSession = m_currentSessionBands.Copy();


                // Column 2 onward skips Time and Session. The same j indexes both band tables, so
                // row j of current is always compared with row j of previous.
                for (int i = 2; i < m_currentSessionBands.Columns.Count; i++)
                {
                    for (int j = 0; j < m_currentSessionBands.Rows.Count; j++)
                    {
                        Double Prev = Convert.ToDouble(m_prevSessionBands.Rows[j][i]);
                        Double current = Convert.ToDouble(m_currentSessionBands.Rows[j][i]);

                        // % Change relative to current, for example Prev 110, current 100: (110 -
                        // 100) / 100 * 100 = 10. A current of 0 gives 0 instead of a division.
                        if (this.radioButton2.Checked == true && this.radioButton3.Checked == false)
                        {
                            if (current != 0)
                                m_currentSession.Rows[j][i] = ((Prev - current) / Math.Abs(current)) * 100;
                            else
                                m_currentSession.Rows[j][i] = 0;
                        }

                        // % Diff uses absolute values and their mean, so swapping sides gives the
                        // same result: 100 and 110 give 10 / 105 * 100 ≈ 9.52.
                        if (this.radioButton1.Checked == true && this.radioButton3.Checked == false)
                        {

                            double c = Math.Abs(Prev);
                            double p = Math.Abs(current);

                            m_currentSession.Rows[j][i] = (Math.Abs(p - c) / ((p + c) / 2)) * 100;
                        }

                        // Difference is Prev - current, for example 110 - 100 = 10. "C" below
                        // shows current and "P" shows Prev. These five buttons share one group, so
                        // only one branch writes each cell.
                        if (this.radioButton5.Checked == true)
                        {
                            m_currentSession.Rows[j][i] = Prev - current;
                        }

                        if (this.radioButton6.Checked == true)
                        {
                            m_currentSession.Rows[j][i] = current;

                        }

                        if (this.radioButton7.Checked == true)
                        {
                            m_currentSession.Rows[j][i] = Prev;
                        }
                    }
                }

                // In Energy display the grid gets the per-energy percent change instead.
                // filterByDate(0) refreshes m_filteredSession without rendering it.
                if (radioButton2.Checked == true && radioButton3.Checked == true)
                {
                    setTableForGrid(calcPercentChange(m_currentSessionBands, m_prevSessionBands), Color.Beige);
                    filterByDate(0);
                }


                // % Diff in Energy display returns here, so renderTable below does not replace the
                // energy grid.
                if (radioButton1.Checked == true && radioButton3.Checked == true)
                {
                    setTableForGrid(calcPercentDifference(m_currentSessionBands, m_prevSessionBands), Color.Beige);
                    filterByDate(0);
                    return;
                }

                // For every other combination, the per-session table is shown with its first six
                // columns frozen and Time and Session hidden.
                renderTable(m_currentSession, Color.Beige);
                filterByDate(0);
        }


        /// <summary>
        /// Reads the first row of the Data table for the selected session and collects every
        /// non-empty cell from column 2 on. The same strings are the match keys in
        /// filterCompleteSessions and the day keys in averageTable. The query must return at least
        /// one row, or Rows[0] throws.
        /// </summary>
        private List<string> getTcEnergyBands()
        {
            string sel = listBox1.GetItemText(listBox1.SelectedItem);
            List<string> c = new List<string>();

            DataTable t = m_sqlLib.GetDataSet("LPR", "SELECT * FROM Data WHERE Session = '" + sel.Replace("'", "''") + "'");
            for (int i = 2; i < t.Columns.Count; i++)
            {
                if (t.Rows[0][i].ToString() != "")
                    c.Add(t.Rows[0][i].ToString());
            }

            this.textBox1.Text = "Energy Bands for Field :  " + sel;

            // Lists the collected entries comma-separated, for example "a,b,c".
            this.textBox2.Text = string.Join(",", c.ToArray());

            return c;
        }
        /// <summary>
        /// Same as getTcEnergyBands, but reads the Data2 table used for Mo99.
        /// </summary>
        private List<string> getMoEnergyBands()
        {
            string sel = listBox1.GetItemText(listBox1.SelectedItem);
            List<string> c = new List<string>();

            DataTable t = m_sqlLib.GetDataSet("LPR", "SELECT * FROM Data2 WHERE Session = '" + sel.Replace("'", "''") + "'");
            for (int i = 2; i < t.Columns.Count; i++)
            {
                if (t.Rows[0][i].ToString() != "")
                    c.Add(t.Rows[0][i].ToString());
            }

            this.textBox1.Text = "  Energy Bands for Field  : " + sel;

            this.textBox2.Text = string.Join(",", c.ToArray());

            return c;
        }

        /// <summary>
        /// Colours each cell from column 2 on by its value. A null or unparsable cell counts as 0.
        /// With both limits at 0, a value of 3 or 0 turns coral and -1.5 turns blue. The upper test
        /// runs first, so it wins when a value meets both limits.
        /// </summary>
        private void colorCells()
        {
            int firstColumn = 2;
            dataGridView1.SuspendLayout();

            if (dataGridView1.ColumnCount > 12 && !radioButton3.Checked)
                firstColumn = 2;

            for (int i = firstColumn; i < dataGridView1.ColumnCount; i++)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    decimal value = 0;
                    if (row.Cells[i].Value != null)
                        decimal.TryParse(row.Cells[i].Value.ToString(), out value);

                    // The colour is reset first, so a cell whose value is back within the limits
                    // loses its earlier colour.
                    row.Cells[i].Style.BackColor = Color.Empty;

                    if (value >= upperLimitUpDown.Value)
                        row.Cells[i].Style.BackColor = Color.LightCoral;
                    else if (value <= lowerLimitUpDown.Value)
                        row.Cells[i].Style.BackColor = Color.CornflowerBlue;
                }
            }

            dataGridView1.ResumeLayout();
        }

        /// <summary>
        /// Binds the list to the distinct sessions of Data for "Tc" or Data2 for "Mo99" and updates
        /// the isotope label. Any other string leaves the list unchanged.
        /// </summary>
        private void getIsotopes(string f)
        {

                DataTable t = new DataTable();
                if (f == "Tc")
                {
                    t = m_sqlLib.GetDataSet("LPR", "SELECT DISTINCT Session FROM Data ");
                    listBox1.DisplayMember = "Session";
                    listBox1.ValueMember = "Session";
                    listBox1.DataSource = t;
                    label1.Text = "Tc99m";
                }
                if (f == "Mo99")
                {
                    t = m_sqlLib.GetDataSet("LPR", "SELECT DISTINCT Session FROM Data2 ");
                    listBox1.DisplayMember = "Session";
                    listBox1.ValueMember = "Session";
                    listBox1.DataSource = t;
                    label1.Text = "Mo99";
                }


        }

        /// <summary>
        /// A new session choice reloads everything through refreshSelection.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshSelection();
        }

        /// <summary>
        /// Builds one column per band, each holding the mean of the source columns that the Energy
        /// table assigns to that band. The result has the same row count and order as t, plus Time
        /// and Session. Every source column named in Energy must exist in t.
        /// </summary>
        private DataTable averageByEnergy(DataTable t)
        {
            List<string> bands = new List<string>() { "B1", "B2", "B3", "B4", "B5", "B6", "B7", "B8", "B9", "B10", "B11", "B12" };
            DataTable result = new DataTable();
            int count;

            for (int i = 0; i < t.Rows.Count; i++)
            {
                // Rows are created before any column, so each band's means can later be written by
                // row index.
                result.Rows.Add();
            }

            // Field 1 uses the first 10 bands (B1 to B10); Field 2 uses all 12.
            count = bands.Count;
            if (radioButtonField1.Checked)
                count = bands.Count - 2;

            for (int i = 0; i < count; i++)
            {
                double mean = 0;

                // The Energy table supplies the source column names for this band. If those
                // columns hold 3 and 4 in a row, the band value is 3.5, rounded to two decimals.
                List<string> columns = m_sqlLib.sql_column_to_list("LPR", "SELECT Band FROM Energy WHERE Name = '" + bands[i] + "'");
                double[] values = new double[columns.Count];
                double[] means = new double[t.Rows.Count];
                int u = 0;

                foreach (DataRow row in t.Rows)
                {
                    for (int j = 0; j < columns.Count; j++)
                    {
                        values[j] = Convert.ToDouble(row[columns[j]].ToString());
                    }
                    mean = Math.Round(values.Average(), 2);
                    means[u] = mean;
                    u++;
                }

                result.Columns.Add(bands[i]);
                for (int j = 0; j < means.Length; j++)
                {
                    result.Rows[j][bands[i]] = means[j];
                }
            }

            // Session is inserted at 0, then Time at 0, giving Time, Session, B1 and so on. The
            // calc methods start at index 2 and renderTable hides the first two columns, so both
            // rely on this order.
            result.Columns.Add("Session", typeof(string)).SetOrdinal(0);
            result.Columns.Add("Time", typeof(string)).SetOrdinal(0);

            for (int i = 0; i < t.Rows.Count; i++)
            {
                result.Rows[i]["Time"] = t.Rows[i]["Time"].ToString();
                result.Rows[i]["Session"] = t.Rows[i]["Session"].ToString();
            }

            return result;
        }

        /// <summary>
        /// Days averaging: keeps only rows whose Time is listed in the Days table, then averages
        /// them by energy. In Energy display with % Change or % Diff, both band tables are filtered
        /// and averaged before being compared.
        /// </summary>
        private void showFilteredByDays()
        {
            if (radioButton3.Checked && radioButton2.Checked)
            {
                dataGridView1.DataSource = calcPercentChangeRaw(averageByEnergy(filterTableByDays(m_currentSessionBands)), averageByEnergy(filterTableByDays(m_prevSessionBands)));
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
            }
            if (radioButton3.Checked && radioButton1.Checked)
            {
                dataGridView1.DataSource = calcPercentDifferenceRaw(averageByEnergy(filterTableByDays(m_currentSessionBands)), averageByEnergy(filterTableByDays(m_prevSessionBands)));
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
            }
            if (radioButton3.Checked && !radioButton2.Checked && !radioButton1.Checked)
            {
                // Reuses m_filteredSession, which filterCompleteSessions already built from the
                // calculated per-session values.
                dataGridView1.DataSource = averageByEnergy(m_filteredSession);
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.LightCyan;
            }
            if (!radioButton3.Checked)
            {
                // Outside Energy display, the day-filtered per-session rows are rendered as they
                // are.
                filterByDate(1);
            }
        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it is checked and when it is cleared.
        /// Switching between two buttons that both use allMethod therefore reloads twice.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        private void radioButtonAllBands_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }


        /// <summary>
        /// Binds t with styling and N2 formatting. The first six columns are frozen and Time and
        /// Session are hidden, so t needs at least six columns or the column indexing throws.
        /// </summary>
        private void renderTable(DataTable t, Color color)
        {

            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = t;
            dataGridView1.Columns[0].Frozen = true;
            dataGridView1.Columns[1].Frozen = true;
            dataGridView1.Columns[2].Frozen = true;
            dataGridView1.Columns[3].Frozen = true;
            dataGridView1.Columns[4].Frozen = true;
            dataGridView1.Columns[5].Frozen = true;
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[1].Visible = false;

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = color;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.White;
            dataGridView1.DefaultCellStyle.SelectionForeColor = Color.Black;

            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Format = "N2";
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }
        /// <summary>
        /// Same styling as renderTable, but only Time and Session are frozen and both stay visible.
        /// </summary>
        private void setTableForGrid(DataTable t, Color color)
        {

            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = t;
            dataGridView1.Columns[0].Frozen = true;
            dataGridView1.Columns[1].Frozen = true;


            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = color;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.White;
            dataGridView1.DefaultCellStyle.SelectionForeColor = Color.Black;

            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Format = "N2";
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Keeps rows of m_currentSession whose Time exactly equals a value from the Days table.
        /// The result is always stored in m_filteredSession; passing 1 also renders it.
        /// </summary>
        private void filterByDate(int isforAvg)
        {

            List<string> selected = m_sqlLib.CreateStringList("LPR", "SELECT * FROM Days");
            DataTable t = m_currentSession.Clone();

            foreach (DataRow row in m_currentSession.Rows)
            {
                if (selected.Contains(row["Time"].ToString()))
                {

                    t.Rows.Add(row.ItemArray);

                }
            }
            m_filteredSession = t.Copy();

            if (isforAvg == 1)
            {
                renderTable(t, Color.LightCyan);
            }
        }


        /// <summary>
        /// Same Days filter as filterByDate, applied to any table with a Time column and returned
        /// without touching shared state.
        /// </summary>
        private DataTable filterTableByDays(DataTable t)
        {
            List<string> selected = m_sqlLib.CreateStringList("LPR", "SELECT * FROM Days");
            DataTable t1 = t.Clone();

            foreach (DataRow row in t.Rows)
            {
                if (selected.Contains(row["Time"].ToString()))
                {

                    t1.Rows.Add(row.ItemArray);

                }
            }

            return t1;
        }

        /// <summary>
        /// Only the newly checked button reloads the list; the cleared one's event does nothing.
        /// </summary>
        private void tcRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (tcRadioButton.Checked)
                getIsotopes("Tc");

        }

        private void moRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (moRadioButton.Checked)
                getIsotopes("Mo99");

        }

        /// <summary>
        /// Builds one "AVG" row per day key: the keys come from the session's entries, or from
        /// every distinct Time in Data when "Show All Sessions" is on. Each row averages the
        /// matching rows of m_currentSession, so it averages calculated values, not raw readings.
        /// </summary>
        private DataTable averageTable()
        {
            List<string> days = new List<string>();

            if (tcRadioButton.Checked)
                days = getTcEnergyBands();
            else
                days = getMoEnergyBands();

            if (checkBox1.Checked)
                days = m_sqlLib.columnToList("LPR", "SELECT DISTINCT(Time) FROM Data");

            int u = 0;

            DataTable t = m_currentSession.Clone();
            DataTable sessions = m_currentSession.Clone();

            for (int i = 0; i < days.Count; i++)
            {
                sessions.Clear();


                foreach (DataRow row1 in m_currentSession.Rows)
                {
                    // Every "g" is removed before comparing, so a Time of "12g3" matches the key
                    // "123".
                    if (row1["Time"].ToString().Replace("g", string.Empty) == days[i])
                    {
                        sessions.ImportRow(row1);
                    }
                }

                t.Rows.Add();
                t.Rows[u]["Time"] = days[i];
                t.Rows[u]["Session"] = "AVG";

                // With Time, Session and B1 to B12 (14 columns), j runs from 1 to 12. Null cells
                // are skipped and each mean is rounded to two decimals.
                for (int j = 1; j < sessions.Columns.Count - 1; j++)
                {
                    double mean = Math.Round(sessions.Select().Where(p => p["B" + j.ToString()] != DBNull.Value).Average(c => Convert.ToDouble(c["B" + j.ToString()])),2);
                    t.Rows[u]["B" + j.ToString()] = mean;

                }
                u++;


            }

            return t;
        }
        /// <summary>
        /// Same per-day "AVG" rows as averageTable, but over any table t and a fixed band list. The
        /// list has 10 bands for Field 1 and 12 otherwise, matching the columns averageByEnergy
        /// produces.
        /// </summary>
        private DataTable AverageTableForSingularResults(DataTable t)
        {
            List<string> bands = new List<string>() { "B1", "B2", "B3", "B4", "B5", "B6", "B7", "B8", "B9", "B10" };
            if (!radioButtonField1.Checked)
                bands.AddRange(new[] { "B11", "B12" });

            List<string> days = new List<string>();

            if (tcRadioButton.Checked)
                days = getTcEnergyBands();
            else
                days = getMoEnergyBands();

            if (checkBox1.Checked)
                days = m_sqlLib.columnToList("LPR", "SELECT DISTINCT(Time) FROM Data");

            int u = 0;

            DataTable t1 = t.Clone();
            DataTable t2 = t.Clone();

            for (int i = 0; i < days.Count; i++)
            {
                t2.Clear();


                foreach (DataRow row1 in t.Rows)
                {
                    if (row1["Time"].ToString().Replace("g", string.Empty) == days[i])
                    {
                        t2.ImportRow(row1);
                    }
                }

                t1.Rows.Add();
                t1.Rows[u]["Time"] = days[i];
                t1.Rows[u]["Session"] = "AVG";
                // Each band's mean skips null cells and is rounded to two decimals.
                for (int i1 = 0; i1 < bands.Count; i1++)
                {
                    double mean = Math.Round(t2.Select().Where(p => p[bands[i1]] != DBNull.Value).Average(c => Convert.ToDouble(c[bands[i1]])), 2);
                    t1.Rows[u][bands[i1]] = mean;


                }
                u++;


            }



            return t1;
        }

        /// <summary>
        /// Averages both tables by energy, then gives (Prev - current) / |current| * 100 per cell,
        /// rounded to two decimals. Rows are paired by index, so the previous table needs at least
        /// as many rows.
        /// </summary>
        private DataTable calcPercentChange(DataTable t, DataTable t1)
        {

            t = averageByEnergy(t);
            t1 = averageByEnergy(t1);
            DataTable t2 = t.Copy();

            for (int j = 2; j < t.Columns.Count; j++)
            {
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    Double Prev = Convert.ToDouble(t1.Rows[i][j]);
                    Double current = Convert.ToDouble(t.Rows[i][j]);

                    if (current != 0)
                        t2.Rows[i][j] = Math.Round(((Prev - current) / Math.Abs(current)) * 100, 2);
                    else
                        t2.Rows[i][j] = 0;
                }
            }

            return t2;
        }

        /// <summary>
        /// Averages both tables by energy, then gives |current - Prev| divided by their mean, times
        /// 100. The inputs are not made absolute as in the per-session % Diff, so current -100 and
        /// Prev -110 give 10 / -105 * 100 = -9.52.
        /// </summary>
        private DataTable calcPercentDifference(DataTable t, DataTable t1)
        {

            t = averageByEnergy(t);
            t1 = averageByEnergy(t1);
            DataTable t2 = t.Copy();

            for (int j = 2; j < t.Columns.Count; j++)
            {
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    Double Prev = Convert.ToDouble(t1.Rows[i][j]);
                    Double current = Convert.ToDouble(t.Rows[i][j]);

                    if (current != 0)
                    {
                        double value = Math.Abs(current - Prev) / ((current + Prev) / 2) * 100;
                        
                        t2.Rows[i][j] = Math.Round(value,2);
                    }
                    else
                        t2.Rows[i][j] = 0;
                }
            }

            return t2;
        }

        /// <summary>
        /// Same formula as calcPercentChange, but the caller passes tables that are already
        /// averaged.
        /// </summary>
        private DataTable calcPercentChangeRaw(DataTable t, DataTable t1)
        {

            DataTable t2 = t.Copy();


            for (int j = 2; j < t.Columns.Count; j++)
            {
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    Double Prev = Convert.ToDouble(t1.Rows[i][j]);
                    Double current = Convert.ToDouble(t.Rows[i][j]);

                    if (current != 0)
                    {
                        double value = ((Prev - current) / Math.Abs(current)) * 100;
                        t2.Rows[i][j] = Math.Round(value,2);
                    }
                    else
                        t2.Rows[i][j] = 0;

                }
            }

            return t2;
        }

        /// <summary>
        /// Same formula as calcPercentDifference, without averaging the inputs first.
        /// </summary>
        private DataTable calcPercentDifferenceRaw(DataTable t, DataTable t1)
        {


            DataTable t2 = t.Copy();


            for (int j = 2; j < t.Columns.Count; j++)
            {
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    Double Prev = Convert.ToDouble(t1.Rows[i][j]);
                    Double current = Convert.ToDouble(t.Rows[i][j]);

                    if (current != 0)
                    {
                        double value = Math.Abs(current - Prev) / ((current + Prev) / 2) * 100;
                        t2.Rows[i][j] = Math.Round(value,2);
                    }
                    else
                        t2.Rows[i][j] = 0;

                }
            }

            return t2;
        }

        /// <summary>
        /// Avg averaging: in Energy display it averages by energy and then per day before
        /// comparing. In All display with neither percent option, it renders the per-day averages
        /// of the calculated table. All display with % Change or % Diff sets nothing here, so the
        /// grid keeps the per-session table.
        /// </summary>
        private void showAverages()
        {

            if (this.radioButton3.Checked == true && this.radioButton2.Checked == true)
            {

                dataGridView1.DataSource = calcPercentChangeRaw(AverageTableForSingularResults(averageByEnergy(m_currentSessionBands)), AverageTableForSingularResults(averageByEnergy(m_prevSessionBands)));
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
            }
            if (this.radioButton3.Checked == true && this.radioButton1.Checked == true)
            {

                dataGridView1.DataSource = calcPercentDifferenceRaw(AverageTableForSingularResults(averageByEnergy(m_currentSessionBands)), AverageTableForSingularResults(averageByEnergy(m_prevSessionBands)));
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
            }

            if (this.radioButton3.Checked == true && this.radioButton2.Checked == false
                 && this.radioButton1.Checked == false)
            {

                dataGridView1.DataSource = averageByEnergy(averageTable());
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
            }

            if (this.radioButton3.Checked == false && this.radioButton2.Checked == false
                && this.radioButton1.Checked == false)
            {

                renderTable(averageTable(), Color.Honeydew);

            }

        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        /// <summary>
        /// After the first full refresh, m_connect turns false, which lets the Field 1 handler
        /// reload data from then on.
        /// </summary>
        private void refreshSelection()
        {
            allMethod();
            m_connect = false;
        }

        /// <summary>
        /// Runs when Field 1 is checked and when it is cleared, so switching to Field 2 also passes
        /// here and reloads once the first selection has happened.
        /// </summary>
        private void radioButtonField1_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_connect)
            {
                groupBox4.Enabled = true;
                refreshSelection();
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        /// <summary>
        /// Central refresh: it reloads from the database for the checked isotope and then binds the
        /// grid. Each later branch replaces the table an earlier one bound, and colouring runs last
        /// so it sees the final table.
        /// </summary>
        private void allMethod()
        {
            if (this.tcRadioButton.Checked == true)
            {
                filterCompleteSessions(getTcEnergyBands());
            }
            if (this.moRadioButton.Checked == true)
            {
               filterCompleteSessions(getMoEnergyBands());
            }
            if (this.radioButton3.Checked == true && this.radioButton2.Checked == true)
            {
                dataGridView1.DataSource = calcPercentChange(m_currentSessionBands, m_prevSessionBands);
            }
            if (this.radioButton3.Checked == true && this.radioButton2.Checked == false
                && this.radioButton1.Checked == false)
            {
                dataGridView1.DataSource = averageByEnergy(m_currentSession);
            }

            if (this.radioButtonAllBands.Checked == true)
            {
                renderTable(m_currentSession, Color.Beige);

            }

            if (this.radioButtonAverage.Checked == true)
            {

                showAverages();

            }
            if (this.radioButtonDays.Checked == true)
            {
                showFilteredByDays();

            }

            colorCells();

        }

        private void radioButtonAverage_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        private void radioButtonDays_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        private void upperLimitUpDown_ValueChanged(object sender, EventArgs e)
        {
            colorCells();
        }

        private void lowerLimitUpDown_ValueChanged(object sender, EventArgs e)
        {
            colorCells();
        }

        /// <summary>
        /// Exports the bound table as a CSV: a header of column names, then one line per row with
        /// each value's default text joined by commas.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
                List<string> result = new List<string>();

                var saveDialog = new SaveFileDialog();

                saveDialog.Filter = "CSV File|*.csv";

                result.Clear();
                // Every table this form binds to the grid is a DataTable, so this cast matches
                // those bindings.
                DataTable tbl = (DataTable)dataGridView1.DataSource;
                string[] columnNames = tbl.Columns.Cast<DataColumn>().Select(column => column.ColumnName)
                    .ToArray();
                string columns = string.Join(",", columnNames);

                result.Add(columns);

                var rows = tbl.AsEnumerable().Select(
                    row => string.Join(",", row.ItemArray));

                result.AddRange(rows);

                // The lines are built before the dialog opens; cancelling simply discards them.
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllLines(saveDialog.FileName, result);
                }

        }

        /// <summary>
        /// Colours are reapplied after a sort so the highlighting matches the cells' current
        /// values.
        /// </summary>
        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            colorCells();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            allMethod();
        }

        /// <summary>
        /// "None" does nothing itself; leaving Avg or Days raises that button's handler, which
        /// refreshes the grid.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Choosing Field 2 only disables the Calculation group; the reload comes from the Field 1
        /// handler as Field 1 is cleared.
        /// </summary>
        private void radioButtonField2_CheckedChanged(object sender, EventArgs e)
        {
            groupBox4.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. The Calculation group holds %
        /// Change, % Diff, Difference, C and P; Display holds All and Energy; Average holds Avg,
        /// Days and None. Difference, Tc99m and All start checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Change));
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lowerLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.upperLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButtonDays = new System.Windows.Forms.RadioButton();
            this.radioButtonAverage = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.moRadioButton = new System.Windows.Forms.RadioButton();
            this.tcRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButtonAllBands = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonField2 = new System.Windows.Forms.RadioButton();
            this.radioButtonField1 = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerLimitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperLimitUpDown)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.DimGray;
            this.splitContainer3.Panel1.Controls.Add(this.checkBox1);
            this.splitContainer3.Panel1.Controls.Add(this.button1);
            this.splitContainer3.Panel1.Controls.Add(this.lowerLimitUpDown);
            this.splitContainer3.Panel1.Controls.Add(this.upperLimitUpDown);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer3.Panel1.Controls.Add(this.textBox2);
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel1.Controls.Add(this.label2);
            this.splitContainer3.Panel1.Controls.Add(this.textBox1);
            this.splitContainer3.Panel1.Controls.Add(this.listBox1);
            this.splitContainer3.Panel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer3.Panel1.ForeColor = System.Drawing.Color.White;
            this.splitContainer3.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer3.Size = new System.Drawing.Size(1162, 667);
            this.splitContainer3.SplitterDistance = 315;
            this.splitContainer3.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(10, 579);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(175, 20);
            this.checkBox1.TabIndex = 38;
            this.checkBox1.Text = "Show All Sessions";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.SteelBlue;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(211, 603);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 51);
            this.button1.TabIndex = 37;
            this.button1.Text = "Save CSV";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lowerLimitUpDown
            // 
            this.lowerLimitUpDown.BackColor = System.Drawing.Color.LightBlue;
            this.lowerLimitUpDown.DecimalPlaces = 2;
            this.lowerLimitUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.lowerLimitUpDown.Location = new System.Drawing.Point(85, 634);
            this.lowerLimitUpDown.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lowerLimitUpDown.Minimum = new decimal(new int[] { 2000, 0, 0, -2147483648 });
            this.lowerLimitUpDown.Name = "lowerLimitUpDown";
            this.lowerLimitUpDown.Size = new System.Drawing.Size(67, 20);
            this.lowerLimitUpDown.TabIndex = 36;
            this.lowerLimitUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerLimitUpDown.ValueChanged += new System.EventHandler(this.lowerLimitUpDown_ValueChanged);
            // 
            // upperLimitUpDown
            // 
            this.upperLimitUpDown.BackColor = System.Drawing.Color.Salmon;
            this.upperLimitUpDown.DecimalPlaces = 2;
            this.upperLimitUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.upperLimitUpDown.Location = new System.Drawing.Point(12, 634);
            this.upperLimitUpDown.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.upperLimitUpDown.Name = "upperLimitUpDown";
            this.upperLimitUpDown.Size = new System.Drawing.Size(67, 20);
            this.upperLimitUpDown.TabIndex = 35;
            this.upperLimitUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperLimitUpDown.ValueChanged += new System.EventHandler(this.upperLimitUpDown_ValueChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton4);
            this.groupBox5.Controls.Add(this.radioButtonDays);
            this.groupBox5.Controls.Add(this.radioButtonAverage);
            this.groupBox5.ForeColor = System.Drawing.Color.White;
            this.groupBox5.Location = new System.Drawing.Point(159, 485);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(142, 44);
            this.groupBox5.TabIndex = 34;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Average";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(96, 17);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(45, 20);
            this.radioButton4.TabIndex = 2;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "None";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButtonDays
            // 
            this.radioButtonDays.AutoSize = true;
            this.radioButtonDays.Location = new System.Drawing.Point(52, 17);
            this.radioButtonDays.Name = "radioButtonDays";
            this.radioButtonDays.Size = new System.Drawing.Size(44, 20);
            this.radioButtonDays.TabIndex = 1;
            this.radioButtonDays.TabStop = true;
            this.radioButtonDays.Text = "Days";
            this.radioButtonDays.UseVisualStyleBackColor = true;
            this.radioButtonDays.CheckedChanged += new System.EventHandler(this.radioButtonDays_CheckedChanged);
            // 
            // radioButtonAverage
            // 
            this.radioButtonAverage.AutoSize = true;
            this.radioButtonAverage.Location = new System.Drawing.Point(6, 17);
            this.radioButtonAverage.Name = "radioButtonAverage";
            this.radioButtonAverage.Size = new System.Drawing.Size(46, 20);
            this.radioButtonAverage.TabIndex = 0;
            this.radioButtonAverage.TabStop = true;
            this.radioButtonAverage.Text = "Avg";
            this.radioButtonAverage.UseMnemonic = false;
            this.radioButtonAverage.UseVisualStyleBackColor = true;
            this.radioButtonAverage.CheckedChanged += new System.EventHandler(this.radioButtonAverage_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton7);
            this.groupBox4.Controls.Add(this.radioButton6);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.radioButton5);
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(8, 529);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(293, 44);
            this.groupBox4.TabIndex = 33;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Calculation";
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(259, 15);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(33, 20);
            this.radioButton7.TabIndex = 10;
            this.radioButton7.Text = "P";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(222, 15);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(34, 20);
            this.radioButton6.TabIndex = 11;
            this.radioButton6.Text = "C";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(8, 15);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(77, 20);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "% Change";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(89, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(55, 20);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.Text = "% Diff";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Checked = true;
            this.radioButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton5.Location = new System.Drawing.Point(149, 16);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(67, 17);
            this.radioButton5.TabIndex = 6;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "Difference";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.moRadioButton);
            this.groupBox3.Controls.Add(this.tcRadioButton);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(10, 485);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(142, 44);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Isotope";
            // 
            // moRadioButton
            // 
            this.moRadioButton.AutoSize = true;
            this.moRadioButton.Location = new System.Drawing.Point(85, 18);
            this.moRadioButton.Name = "moRadioButton";
            this.moRadioButton.Size = new System.Drawing.Size(45, 20);
            this.moRadioButton.TabIndex = 13;
            this.moRadioButton.Text = "Mo99";
            this.moRadioButton.UseVisualStyleBackColor = true;
            this.moRadioButton.CheckedChanged += new System.EventHandler(this.moRadioButton_CheckedChanged);
            // 
            // tcRadioButton
            // 
            this.tcRadioButton.AutoSize = true;
            this.tcRadioButton.BackColor = System.Drawing.Color.DimGray;
            this.tcRadioButton.Checked = true;
            this.tcRadioButton.Location = new System.Drawing.Point(6, 18);
            this.tcRadioButton.Name = "tcRadioButton";
            this.tcRadioButton.Size = new System.Drawing.Size(73, 20);
            this.tcRadioButton.TabIndex = 12;
            this.tcRadioButton.TabStop = true;
            this.tcRadioButton.Text = "Tc99m";
            this.tcRadioButton.UseVisualStyleBackColor = false;
            this.tcRadioButton.CheckedChanged += new System.EventHandler(this.tcRadioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButtonAllBands);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(10, 440);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(142, 44);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(66, 16);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(58, 20);
            this.radioButton3.TabIndex = 5;
            this.radioButton3.Text = "Energy";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButtonAllBands
            // 
            this.radioButtonAllBands.AutoSize = true;
            this.radioButtonAllBands.Checked = true;
            this.radioButtonAllBands.Location = new System.Drawing.Point(6, 16);
            this.radioButtonAllBands.Name = "radioButtonAllBands";
            this.radioButtonAllBands.Size = new System.Drawing.Size(48, 20);
            this.radioButtonAllBands.TabIndex = 4;
            this.radioButtonAllBands.TabStop = true;
            this.radioButtonAllBands.Text = "All";
            this.radioButtonAllBands.UseVisualStyleBackColor = true;
            this.radioButtonAllBands.CheckedChanged += new System.EventHandler(this.radioButtonAllBands_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonField2);
            this.groupBox1.Controls.Add(this.radioButtonField1);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(159, 440);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(142, 44);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Field";
            // 
            // radioButtonField2
            // 
            this.radioButtonField2.AutoSize = true;
            this.radioButtonField2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonField2.Location = new System.Drawing.Point(77, 19);
            this.radioButtonField2.Name = "radioButtonField2";
            this.radioButtonField2.Size = new System.Drawing.Size(50, 17);
            this.radioButtonField2.TabIndex = 1;
            this.radioButtonField2.TabStop = true;
            this.radioButtonField2.Text = "Field 2";
            this.radioButtonField2.UseVisualStyleBackColor = true;
            this.radioButtonField2.CheckedChanged += new System.EventHandler(this.radioButtonField2_CheckedChanged);
            // 
            // radioButtonField1
            // 
            this.radioButtonField1.AutoSize = true;
            this.radioButtonField1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonField1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonField1.Name = "radioButtonField1";
            this.radioButtonField1.Size = new System.Drawing.Size(66, 17);
            this.radioButtonField1.TabIndex = 0;
            this.radioButtonField1.TabStop = true;
            this.radioButtonField1.Text = "Field 1";
            this.radioButtonField1.UseVisualStyleBackColor = true;
            this.radioButtonField1.CheckedChanged += new System.EventHandler(this.radioButtonField1_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.DimGray;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.ForeColor = System.Drawing.Color.White;
            this.textBox2.Location = new System.Drawing.Point(8, 389);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(293, 51);
            this.textBox2.TabIndex = 25;
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(117, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "Tc99m";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 613);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "Upper / Lower Limit";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.DimGray;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(7, 361);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(293, 15);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.DimGray;
            this.listBox1.ForeColor = System.Drawing.Color.White;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(7, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(293, 324);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(843, 667);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            // 
            // Change
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 667);
            this.Controls.Add(this.splitContainer3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Change";
            this.Text = "Change";
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerLimitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperLimitUpDown)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
