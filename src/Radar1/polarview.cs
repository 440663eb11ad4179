/*
 * Turns rows read through SqlLib into per-line averages and shows them either as a grid or as a
 * radar or line chart. A choice in the left list (a store value or a staff value) drives
 * ShowDatatable. LoadRawData merges the matching rows from one of four measurement tables into
 * dbrawdt. AvgLinefilter collapses those rows to one averaged row per stt value, and
 * onLoadfilterRow averages that row's columns again for each line into chartDB, which both the
 * grid and DrawChart read. The order of names in arrdata ties chartDB's columns, the chart series
 * and the chboxline items together, so index i means the same line everywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Subsystem;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;

namespace Radar1
{
    public class polarview : Form
    {
        /// <summary>
        /// Indices of lines left unchecked in chboxline; filled only by BtnCompare and passed on to
        /// View2.
        /// </summary>
        List<int> checkstatus = new List<int>();
        /// <summary>
        /// Distinct LineUD names. Their order fixes the column order in chartDB, the series index
        /// in the chart and the item index in chboxline.
        /// </summary>
        List<string> arrdata = new List<string>();
        SqlLib dbsqlite = new SqlLib();
        /// <summary>
        /// Raw rows merged by LoadRawData. It is reused across loads, so its columns carry over
        /// from one load to the next unless the cleanup in LoadRawData drops them.
        /// </summary>
        DataTable dbrawdt = new DataTable();
        /// <summary>
        /// Output of onLoadfilterRow: column 0 is stt, column 1 is obj, and each following column
        /// holds one line's averages in arrdata order.
        /// </summary>
        DataTable chartDB = new DataTable();
        /// <summary>
        /// Copy of the rows that LoadField keeps.
        /// </summary>
        DataTable dtline2 = new DataTable();

        /// <summary>
        /// Y-axis bounds copied from the spinners by YRange_ValueChanged; both are 0 while the Y
        /// range box is unchecked.
        /// </summary>
        decimal areaymin;
        decimal areaymax;
        int idtitle;
        /// <summary>
        /// Stays false until ShowDatatable has run once, so handlers that test it do not query or
        /// draw before any data is loaded.
        /// </summary>
        bool updatedata;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox strardata;
        private System.Windows.Forms.TextBox cboasset;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox lstcheck;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panelLine;
        private System.Windows.Forms.RadioButton radline2;
        private System.Windows.Forms.RadioButton radline1;
        private System.Windows.Forms.Panel panelGroup;
        private System.Windows.Forms.RadioButton StoreCheck;
        private System.Windows.Forms.RadioButton cameraCheck;
        private System.Windows.Forms.Panel panelMode;
        private System.Windows.Forms.RadioButton eamp;
        private System.Windows.Forms.RadioButton eavg;
        private System.Windows.Forms.Label lalstore;
        private System.Windows.Forms.Panel panelView;
        private System.Windows.Forms.RadioButton chartView;
        private System.Windows.Forms.RadioButton tableView;
        private System.Windows.Forms.DataVisualization.Charting.Chart cbochart;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.CheckedListBox chboxline;
        private System.Windows.Forms.Panel panelStyle;
        private System.Windows.Forms.RadioButton charConnectPoint;
        private System.Windows.Forms.RadioButton chradar;
        private System.Windows.Forms.RadioButton radFiltered;
        private System.Windows.Forms.Panel panelRows;
        private System.Windows.Forms.RadioButton radAll;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.Label lbYan;
        private System.Windows.Forms.Label lbYax;
        private System.Windows.Forms.NumericUpDown numareayan;
        private System.Windows.Forms.NumericUpDown numareayax;
        private System.Windows.Forms.CheckBox ychart;
        private System.Windows.Forms.RadioButton chartLine;
        private System.Windows.Forms.Button btnalLine;

        public polarview()
        {
            // ChartArea must run after InitializeComponent, because it configures cbochart, which
            // is created there.
            InitializeComponent();
            ChartArea();
            arrdata = dbsqlite.CreateStringList("db1", "SELECT DISTINCT LineUD FROM db1 WHERE LineUD IS NOT NULL");
        }
        /// <summary>
        /// Fills lstcheck with the distinct amp values for "line1" or the distinct obj values for
        /// "Staff"; any other argument leaves the list unchanged.
        /// </summary>
        private void FilterCheckbox(string chtype)
        {
            DataTable dtstore = new DataTable();
            if (chtype == "line1")
            {
                dtstore = dbsqlite.GetDataSet("db1", "SELECT DISTINCT amp FROM db1 ORDER BY amp");
                lstcheck.DisplayMember = "amp";
                lstcheck.ValueMember = "amp";
                lstcheck.DataSource = dtstore; 
                lalstore.Text = "Store";
            }

            if (chtype == "Staff")
            {
                dtstore = dbsqlite.GetDataSet("db1", "SELECT DISTINCT obj FROM db1 ORDER BY obj");
                lstcheck.DisplayMember = "obj";
                lstcheck.ValueMember = "obj";
                lstcheck.DataSource = dtstore;
                lalstore.Text = "Staff"; 
            }
        }
        /// <summary>
        /// Creates the single chart area named "Default", which DrawChart addresses both by that
        /// name and as index 0. It also stores the title's index in idtitle so later draws can
        /// retitle the chart.
        /// </summary>
        private void ChartArea()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chtA = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            chtA.Name = "Default";
            cbochart.ChartAreas.Add(chtA);

            cbochart.Dock = System.Windows.Forms.DockStyle.Fill;
            cbochart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;

            cbochart.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("Legend"));

            System.Windows.Forms.DataVisualization.Charting.Title t = new System.Windows.Forms.DataVisualization.Charting.Title(cboasset.Text,
            System.Windows.Forms.DataVisualization.Charting.Docking.Top, new System.Drawing.Font("Boldl", 8, FontStyle.Bold), Color.Blue);
            cbochart.Titles.Add(t);
            idtitle = cbochart.Titles.IndexOf(t);
            cbochart.Visible = false;            
        }
        /// <summary>
        /// Rebuilds every series from chartDB. In amp mode it uses arrdata.Count - 2 series and in
        /// avg mode it uses all of them; for example, 12 line names give 10 series and 12 series.
        /// The point loop indexes Series[0] to Series[9] directly, plus 10 and 11 in avg mode, so
        /// at least that many line names must exist.
        /// </summary>
        private void DrawChart()
        {
            int a = arrdata.Count - 2;
            cbochart.Titles[idtitle].Text = cboasset.Text;
            if (eavg.Checked)
            {
                a = arrdata.Count;
            }
            cbochart.Series.Clear();
            int i;
            for (i = 0; i < a; i++)
            {
                cbochart.Series.Add(arrdata[i]);
            }    
            for (i = 0; i < a; i++)
            {
                // Line mode disables the Radar style button, so chradar only counts when the chart
                // is a radar chart.
                if (chartLine.Checked)
                {
                    cbochart.Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    cbochart.ChartAreas[0].AxisX.Minimum = 0;
                    cbochart.ChartAreas[0].AxisX.Interval = 1;
                    chradar.Enabled = false;
                }
                else
                {
                    cbochart.Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Radar;
                    chradar.Enabled = true;
                }                
                // When both style options are unchecked, the series keeps the chart's default
                // radar drawing style.
                if (chradar.Checked) { cbochart.Series[i]["RadarDrawingStyle"] = "Marker"; }
                if (charConnectPoint.Checked) { cbochart.Series[i]["RadarDrawingStyle"] = "Area"; } 
            }
            if (ychart.Checked)
            {
                cbochart.ChartAreas["Default"].AxisY.Minimum = Convert.ToDouble(areaymin);               
                cbochart.ChartAreas["Default"].AxisY.Maximum = Convert.ToDouble(areaymax);
            }
            else
            {
                // Setting the bounds to NaN returns the axis to automatic scaling, so the stored
                // 0/0 values are never applied.
                cbochart.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
                cbochart.ChartAreas["Default"].AxisY.Maximum = Double.NaN;
            }
            cbochart.ChartAreas["Default"].AxisY.LabelStyle.Font = new Font("Tahoma", 14, FontStyle.Regular);
            cbochart.ChartAreas["Default"].AxisY.LabelStyle.ForeColor = Color.Black;
            Thread.Sleep(100);
            int w = 3;
            // X is the stt text in column 0; column 1 (obj) is skipped, so line k's values come
            // from column k + 2.
            foreach (DataRow dr in chartDB.Rows)
            {
                cbochart.Series[0].Points.AddXY(dr[0].ToString(), dr[2]);
                cbochart.Series[0].BorderWidth = w;

                cbochart.Series[1].Points.AddXY(dr[0].ToString(), dr[3]);
                cbochart.Series[1].BorderWidth = w;

                cbochart.Series[2].Points.AddXY(dr[0].ToString(), dr[4]);
                cbochart.Series[2].BorderWidth = w;

                cbochart.Series[3].Points.AddXY(dr[0].ToString(), dr[5]);
                cbochart.Series[3].BorderWidth = w;

                cbochart.Series[4].Points.AddXY(dr[0].ToString(), dr[6]);
                cbochart.Series[4].BorderWidth = w;

                cbochart.Series[5].Points.AddXY(dr[0].ToString(), dr[7]);
                cbochart.Series[5].BorderWidth = w;

                cbochart.Series[6].Points.AddXY(dr[0].ToString(), dr[8]);
                cbochart.Series[6].BorderWidth = w;

                cbochart.Series[7].Points.AddXY(dr[0].ToString(), dr[9]);
                cbochart.Series[7].BorderWidth = w;

                cbochart.Series[8].Points.AddXY(dr[0].ToString(), dr[10]);
                cbochart.Series[8].BorderWidth = w;

                cbochart.Series[9].Points.AddXY(dr[0].ToString(), dr[11]);
                cbochart.Series[9].BorderWidth = w;
                if (eavg.Checked)
                {
                    cbochart.Series[10].Points.AddXY(dr[0].ToString(), dr[12]);
                    cbochart.Series[10].BorderWidth = w;

                    cbochart.Series[11].Points.AddXY(dr[0].ToString(), dr[13]);
                    cbochart.Series[11].BorderWidth = w;
                }
            }
        }
        /// <summary>
        /// Picks the table from the line and mode radios: "amp" or "avgamp", with "2" appended for
        /// Line2. If neither line radio is checked, it reads "amp" and leaves the window title as
        /// it is.
        /// </summary>
        private void LoadRawData(List<string> arr)
        {
            string result = "";
            string field = "amp";
            string mode = "Amp";
            if (radline1.Checked)
            {
                if (eavg.Checked)
                {
                    result = dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 2");
                }
                else
                {
                    result = dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 1");
                }
                if (eavg.Checked)
                {
                    field = "avgamp";
                    mode = "Avg";
                }
                this.Text = "Polar view - " + mode + " - Line1: " + result;
            }
            if (radline2.Checked)
            {
                if (eavg.Checked)
                {
                    result = dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 4");
                }
                else
                {
                    result = dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 3");
                }
                if (eavg.Checked)
                {
                    field = "avgamp";
                    mode = "Avg";
                }
                field = field + "2";
                this.Text = "Polar view - " + mode + " - Line2: " + result;
            }

            // Clear removes rows but keeps columns, so columns from earlier loads pile up through
            // the merges below.
            dbrawdt.Clear();
            // Because Clear has just removed every row, All is true for every column. Once more
            // than 40 columns have built up, this step drops the whole schema, and the next Merge
            // rebuilds it.
            if (dbrawdt.Columns.Count > 40) 
            {
                var emptyColumns = dbrawdt.Columns.Cast<DataColumn>().ToArray(); // We must use ToArray() when enumerating over columns and deleting inside the loop

                for (int i = 0; i < emptyColumns.Length; i++)
                {
                    DataColumn column = emptyColumns[i];

                    if (dbrawdt.AsEnumerable().All(dr => dr.IsNull(column)))
                    {
                        dbrawdt.Columns.Remove(column);
                    }
                }
            }

            DataTable dtFieldsName = new DataTable();
            for (int i = 0; i < arr.Count; i++)
            {
                // Normalises the spacing before the last character, so "AB12X" and "AB12 X" both
                // become "AB12 X". An empty entry would make Substring throw, which is why
                // avgbyobj and avgbystar skip blank stt values.
                string xx = arr[i].Substring(0, arr[i].Length - 1).Trim();
                xx = xx + " " + arr[i].Substring(arr[i].Length - 1, 1);

                dtFieldsName = dbsqlite.GetDataSet("db1", "SELECT * FROM " + field + " WHERE stt = " + "'" + xx.Replace("'", "''") + "'");
                // Merge appends the rows and adds any columns that dbrawdt does not yet have.
                dbrawdt.Merge(dtFieldsName);
                dtFieldsName.Clear();
            }
        }
        /// <summary>
        /// Hides column 1, which is obj in chartDB's layout. The format "0" shows numeric cells
        /// without decimals even though the averages are rounded to two places.
        /// </summary>
        private void ShowGridData(DataTable dt, Color acl)
        {
            dataGridView1.DataSource = dt;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Columns[1].Visible = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = acl;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.White;
            dataGridView1.DefaultCellStyle.SelectionForeColor = Color.Black;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.DefaultCellStyle.Format = "0";
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }
        /// <summary>
        /// For each row of dt and each line, averages the dt columns named by that line's amp
        /// values in db1, rounded to two places. Example: if a line lists two columns holding 3 and
        /// 4 in a row, that row gets 3.5. A line with no amp values leaves colArray empty, and
        /// Average then throws.
        /// </summary>
        private DataTable onLoadfilterRow(DataTable dt)
        {            
            DataTable dtnew = new DataTable();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are created up front so that each line's column can be filled by row index
                // k.
                dtnew.Rows.Add();
            }
            int aa = arrdata.Count - 2;
            if (eavg.Checked)
            {
                aa = arrdata.Count;
            }
            for (int j = 0; j < aa; j++)
            {
                double avg = 0;
                List<string> numlist = dbsqlite.CreateStringList("db1", "SELECT amp FROM db1 WHERE LineUD=" + "'" + arrdata[j].Replace("'", "''") + "'");

                double[] colArray = new double[numlist.Count];
                double[] rowArray = new double[dt.Rows.Count];
                int c = 0;
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < numlist.Count; i++)
                    {
                        // colArray has exactly numlist.Count slots, so every slot is overwritten
                        // for each row and nothing leaks from the previous row.
                        colArray[i] = Convert.ToDouble(row[numlist[i]].ToString());
                    }
                    avg = Math.Round(colArray.Average(), 2);
                    rowArray[c] = avg;
                    c = c + 1;
                }
                dtnew.Columns.Add(arrdata[j]);
                for (int k = 0; k < rowArray.Length; k++)
                {
                    dtnew.Rows[k][arrdata[j]] = rowArray[k];
                }
            }
            // Both columns are inserted at ordinal 0, so stt ends up first and obj second, which
            // is the layout DrawChart and ShowGridData expect.
            dtnew.Columns.Add("obj", typeof(System.String)).SetOrdinal(0);
            dtnew.Columns.Add("stt", typeof(System.String)).SetOrdinal(0);                
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtnew.Rows[i]["stt"] = dt.Rows[i]["stt"].ToString();
                dtnew.Rows[i]["obj"] = dt.Rows[i]["obj"].ToString();                
            }
            return dtnew;
        }

        //******************logic function**********************
        private DataTable AvgLinefilter()
        {
            DataTable dt, dtnew;
            List<string> liststar;
            if (StoreCheck.Checked)
            {
                liststar = avgbystar();
            }
            else
            {
                liststar = avgbyobj();
            }
            int k = 0;
            dt = dbrawdt.Clone();
            dtnew = dbrawdt.Clone();
            for (int j = 0; j < liststar.Count; j++)
            {
                dtnew.Clear();
                foreach (DataRow dr in dbrawdt.Rows)
                {
                    // A raw row matches when its stt, with every space removed, equals the list
                    // entry exactly.
                    if (dr["stt"].ToString().Replace(" ", string.Empty) == liststar[j])
                    {
                        dtnew.ImportRow(dr);
                    }
                }
                dt.Rows.Add();
                dt.Rows[k]["stt"] = liststar[j];
                dt.Rows[k]["obj"] = "All Camera";
                // The bound Columns.Count - 1 leaves room for the stt and obj columns. For
                // example, stt, obj and amp1 to amp30 make 32 columns, so n runs from 1 to 30.
                for (int n = 1; n < dtnew.Columns.Count - 1; n++)
                {
                    // Null cells are skipped. A column with no values averages to NaN through
                    // DefaultIfEmpty instead of throwing.
                    var avg = Math.Round(dtnew.Select().Where(p => p["amp" + n.ToString()] != DBNull.Value).Select(c => Convert.ToDouble(c["amp" + n.ToString()])).DefaultIfEmpty(double.NaN).Average(), 2);
                    dt.Rows[k]["amp" + n.ToString()] = avg;
                }
                k = k + 1;
            }
            return dt;
        }
        /// <summary>
        /// Lists the distinct non-empty stt values recorded for the selected obj. It also sets
        /// cboasset, which later becomes the chart title, and shows the list comma-joined in
        /// strardata.
        /// </summary>
        private List<string> avgbyobj()
        {
            var selectedItem = lstcheck.GetItemText(lstcheck.SelectedItem);
            List<string> liststar = new List<string>();
            DataTable data = dbsqlite.GetDataSet("db1", "SELECT DISTINCT obj,stt FROM db1 where obj = " + "'" + selectedItem.Replace("'", "''") + "'");
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // A null stt becomes "" through ToString, so this test skips both nulls and empty
                // strings.
                if (data.Rows[i][1].ToString() != "")
                {
                    liststar.Add(data.Rows[i][1].ToString());
                }
            }
            cboasset.Text = "From " + selectedItem;
            strardata.Text = string.Join(",", liststar.ToArray());

            return liststar;
        }
        /// <summary>
        /// Same as avgbyobj, but it filters db1 on the amp column instead of obj.
        /// </summary>
        private List<string> avgbystar()
        {
            var selectedItem = lstcheck.GetItemText(lstcheck.SelectedItem);
            List<string> liststar = new List<string>();
            DataTable data = dbsqlite.GetDataSet("db1", "SELECT DISTINCT amp,stt FROM db1 where amp = " + "'" + selectedItem.Replace("'", "''") + "'");
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (data.Rows[i][1].ToString() != "")
                {
                    liststar.Add(data.Rows[i][1].ToString());
                }
            }
            cboasset.Text = "From " + selectedItem;
            strardata.Text = string.Join(",", liststar.ToArray());
            return liststar;
        }
        /// <summary>
        /// Runs the whole pipeline in a fixed order: LoadRawData fills dbrawdt, AvgLinefilter reads
        /// it, and onLoadfilterRow produces chartDB, which the grid and then DrawChart read. If
        /// neither group radio is checked, chartDB keeps its previous contents.
        /// </summary>
        private void ShowDatatable()
        {
            dataGridView1.Visible = true;
            cbochart.Visible = false;
            if (StoreCheck.Checked)
            {
                LoadRawData(avgbystar());
                cameraCheck.Checked = false;
                chartDB = onLoadfilterRow(AvgLinefilter());
                ShowGridData(chartDB, Color.Beige);
            }
            if (cameraCheck.Checked)
            {
                LoadRawData(avgbyobj());
                StoreCheck.Checked = false;                
                chartDB = onLoadfilterRow(AvgLinefilter());
                ShowGridData(chartDB, Color.AliceBlue);
            }
            if (chartView.Checked)
            {
                dataGridView1.Visible = false;
                cbochart.Visible = true;
                DrawChart();               
            }
            // From here on, handlers that test updatedata refresh the view.
            updatedata = true;
        }
        /// <summary>
        /// Keeps the dbrawdt rows whose stt exactly equals one of the distinct amp values. It shows
        /// them only when i is 1, and does so without AvgLinefilter's per-stt grouping.
        /// </summary>
        private void LoadField(int i)
        {
            List<string> li = dbsqlite.CreateStringList("db1", "SELECT DISTINCT amp FROM db1");

            DataTable dt = dbrawdt.Clone();
            foreach (DataRow dr in dbrawdt.Rows)
            {
                if (li.Contains(dr["stt"].ToString()))
                {
                    // Copies the values through ItemArray, because a DataRow cannot belong to two
                    // tables.
                    dt.Rows.Add(dr.ItemArray);
                }
            }
            dtline2 = dt.Copy();
            if (i == 1)
            {
                chartDB = onLoadfilterRow(dt);
                ShowGridData(chartDB, Color.Honeydew);
                if (chartView.Checked)
                {
                    dataGridView1.Visible = false;
                    cbochart.Visible = true;
                    DrawChart();
                }
            }
        }

        /// <summary>
        /// Handles tableView's CheckedChanged. It refreshes the data if something was already
        /// loaded and hides every chart-only control.
        /// </summary>
        private void ResetPanel(object sender, EventArgs e)
        {
            if (updatedata)
            {
                ShowDatatable();
            }
            chboxline.Visible = false;
            chartLine.Visible = false;
            chradar.Visible = false;
            charConnectPoint.Visible = false;
            btnCompare.Visible = false;
            numareayax.Visible = false;
            numareayan.Visible = false;
            btnalLine.Visible = false;
            ychart.Visible = false;
            lbYax.Visible = false;
            lbYan.Visible = false;
        }
        /// <summary>
        /// Adds as many items as DrawChart makes series, all checked, so item i matches Series[i].
        /// The caller must clear the items first, or the indices drift.
        /// </summary>
        private void GroupedColumneOpt()
        {
            int a = arrdata.Count;
            if (eavg.Checked == false){a = a - 2;}
            for (int i = 0; i < a; i++)
            {
                chboxline.Items.Add(arrdata[i]);
                chboxline.SetItemCheckState(i, CheckState.Checked);
            }
        }
        //event
        private void Lstcheck_SelectedIndexChanged(object sender, EventArgs e)
        {     
            ShowDatatable();
            if (chartView.Checked)
            {
                ShowSelectedLines();
            }
        }
        private void CboStaff_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDatatable();
            if (chartView.Checked)
            {
                ShowSelectedLines();
            }
        }
        private void CameraCheck_CheckedChanged(object sender, EventArgs e)
        {
            FilterCheckbox("Staff");           
            if (chartView.Checked)
            {
                ShowSelectedLines();
            }
        }
        private void StoreCheck_CheckedChanged(object sender, EventArgs e)
        {
            FilterCheckbox("line1");            
            lstcheck.Enabled = true;
        }
        /// <summary>
        /// Unlike Eamp_CheckedChanged, this does not test updatedata, so changing the mode loads
        /// data even before a selection has been made.
        /// </summary>
        private void Eavg_CheckedChanged(object sender, EventArgs e)
        {
            chboxline.Items.Clear();
            GroupedColumneOpt();
            ShowDatatable();
            Set_All_Lines();
        }
        private void Eamp_CheckedChanged(object sender, EventArgs e)
        {
            chboxline.Items.Clear();
            GroupedColumneOpt();
            if (updatedata)
            {
                ShowDatatable();
            }
        }
        private void RadFiltered_CheckedChanged(object sender, EventArgs e)
        {
            LoadField(1);

            if (chartView.Checked)
            {
                ShowSelectedLines();
            }
        }
        private void Chradar_CheckedChanged(object sender, EventArgs e)
        {
            if (updatedata)
            {
                ShowDatatable();
                ShowSelectedLines();
            }
        }
        private void RadAll_CheckedChanged(object sender, EventArgs e)
        {
            if (updatedata)
            {
                ShowDatatable();
                if (chartView.Checked)
                {
                    ShowSelectedLines();
                }
            }
        }
        /// <summary>
        /// CheckedChanged also fires when radline2 is unchecked. With no handler on radline1, this
        /// one covers switching in both directions.
        /// </summary>
        private void RadLine2_CheckedChanged(object sender, EventArgs e)
        {
            if (updatedata)
            {
                ShowDatatable();
                if (chartView.Checked)
                {
                    ShowSelectedLines();
                }
            }
        }
         private void Set_All_Lines()
        {
            for (int i = 0; i < chboxline.Items.Count; i++)
            {
                chboxline.SetItemCheckState(i, CheckState.Checked);
            }           
        }
        private void ChkboxLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedLines();
        }
        /// <summary>
        /// Sets each series' visibility from the matching chboxline item. Series must already exist
        /// for every item, which DrawChart provides once the chart has been drawn.
        /// </summary>
        private void ShowSelectedLines()
        {
            checkstatus.Clear();
            for (int i = 0; i < chboxline.Items.Count; i++)
            {
                if (chboxline.GetItemCheckState(i) == CheckState.Checked)
                {
                    cbochart.Series[i].Enabled = true;
                }
                else
                {
                    cbochart.Series[i].Enabled = false;
                }
            }
        }
        /// <summary>
        /// The check states are reset before the redraw, so every line starts visible in chart
        /// view.
        /// </summary>
        private void ChartView_CheckedChanged(object sender, EventArgs e)
        {
            Set_All_Lines();
            if (chartView.Checked) { ShowDatatable(); }
            chboxline.Visible = true;
            chartLine.Visible = true;
            chradar.Visible = true;
            charConnectPoint.Visible = true;
            btnCompare.Visible = true;
            numareayax.Visible = true;
            numareayan.Visible = true;
            btnalLine.Visible = true;
            ychart.Visible = true;
            lbYax.Visible = true;
            lbYan.Visible = true;
        }
        /// <summary>
        /// Builds chartDB for Line1 and then for Line2, keeping copies. Each radio change also
        /// fires its own refresh handler. The form is left on Line1 before View2 opens.
        /// </summary>
        private void BtnCompare_Click(object sender, EventArgs e)
        {
            radline1.Checked = true;
            ShowDatatable();
            DataTable dtfirst = chartDB.Copy();
            radline2.Checked = true;
            ShowDatatable();
            DataTable dtsecond = chartDB.Copy();
            int avgmode = 0;
            int radarmode = 0;
            string title = cboasset.Text;
            string line1info = "";
            string line2info = "";
            if (eavg.Checked)
            {
                line1info = "Line1 avg: " + dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 2");
            }
            else
            {
                line1info = "Line1: " + dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 1");
            }
            if (eavg.Checked)
            {
                line2info = "Line2 avg: " + dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 4");
            }
            else
            {
                line2info = "Line2: " + dbsqlite.GetSinglefield("db1", "SELECT name FROM info WHERE id = 3");
            }
            if (eavg.Checked)
            {
                avgmode = 1;
            }
            if (chradar.Checked)
            {
                radarmode = 1;
            }
            checkstatus.Clear();
            string chtype;
            for (int i = 0; i < chboxline.Items.Count; i++)
            {
                // Unchecked lines are hidden here too, and their indices are passed to View2 in
                // checkstatus.
                if (chboxline.GetItemCheckState(i) != CheckState.Checked)
                {
                    cbochart.Series[i].Enabled = false;
                    checkstatus.Add(i);
                }
            }
            chtype = "";
            // chartLine is the radio labelled "Area", so line mode is passed on as "Area"; any
            // other style gives View2 an empty string.
            if (chartLine.Checked) { chtype = "Area"; }
            View2 v = new View2(dtfirst, dtsecond, radarmode, avgmode, checkstatus, line1info, line2info, Convert.ToDouble(areaymax), Convert.ToDouble(areaymin), title, chtype);
            radline1.Checked = true;
            v.Show();
        }
        /// <summary>
        /// Shared by the Y range box and both spinners. Bounds are stored only while the box is
        /// checked; otherwise View2 receives 0 and 0, and DrawChart uses automatic scaling.
        /// </summary>
        private void YRange_ValueChanged(object sender, EventArgs e)
        {
            areaymin = ychart.Checked ? numareayan.Value : 0;
            areaymax = ychart.Checked ? numareayax.Value : 0;
            ShowDatatable();
            ShowSelectedLines();
        }
        private void ChartLine_CheckedChanged(object sender, EventArgs e)
        {
            ShowDatatable();
            ShowSelectedLines();
        }
        private void BtnalLine_Click(object sender, EventArgs e)
        {
            Set_All_Lines();
            ShowSelectedLines();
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
        /// Builds and wires the controls. The Y min spinner spans -10 to 0 and starts at -5; the Y
        /// max spinner spans 0.1 to 10 and starts at 5; both step by 0.1 with two decimals.
        /// radline1 and charConnectPoint have no change handler, so selecting them refreshes only
        /// through the handler of the button that gets unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(polarview));
            this.strardata = new System.Windows.Forms.TextBox();
            this.cboasset = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnalLine = new System.Windows.Forms.Button();
            this.ychart = new System.Windows.Forms.CheckBox();
            this.lbYan = new System.Windows.Forms.Label();
            this.lbYax = new System.Windows.Forms.Label();
            this.numareayan = new System.Windows.Forms.NumericUpDown();
            this.numareayax = new System.Windows.Forms.NumericUpDown();
            this.btnCompare = new System.Windows.Forms.Button();
            this.panelRows = new System.Windows.Forms.Panel();
            this.radAll = new System.Windows.Forms.RadioButton();
            this.radFiltered = new System.Windows.Forms.RadioButton();
            this.panelStyle = new System.Windows.Forms.Panel();
            this.chartLine = new System.Windows.Forms.RadioButton();
            this.charConnectPoint = new System.Windows.Forms.RadioButton();
            this.chradar = new System.Windows.Forms.RadioButton();
            this.chboxline = new System.Windows.Forms.CheckedListBox();
            this.panelView = new System.Windows.Forms.Panel();
            this.chartView = new System.Windows.Forms.RadioButton();
            this.tableView = new System.Windows.Forms.RadioButton();
            this.lalstore = new System.Windows.Forms.Label();
            this.panelLine = new System.Windows.Forms.Panel();
            this.radline2 = new System.Windows.Forms.RadioButton();
            this.radline1 = new System.Windows.Forms.RadioButton();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.StoreCheck = new System.Windows.Forms.RadioButton();
            this.cameraCheck = new System.Windows.Forms.RadioButton();
            this.panelMode = new System.Windows.Forms.Panel();
            this.eamp = new System.Windows.Forms.RadioButton();
            this.eavg = new System.Windows.Forms.RadioButton();
            this.lstcheck = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.cbochart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numareayan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numareayax)).BeginInit();
            this.panelRows.SuspendLayout();
            this.panelStyle.SuspendLayout();
            this.panelView.SuspendLayout();
            this.panelLine.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.panelMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbochart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // strardata
            // 
            this.strardata.BackColor = System.Drawing.Color.DimGray;
            this.strardata.ForeColor = System.Drawing.Color.White;
            this.strardata.Location = new System.Drawing.Point(14, 362);
            this.strardata.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.strardata.Multiline = true;
            this.strardata.Name = "strardata";
            this.strardata.Size = new System.Drawing.Size(274, 57);
            this.strardata.TabIndex = 3;
            this.strardata.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboasset
            // 
            this.cboasset.BackColor = System.Drawing.Color.DimGray;
            this.cboasset.ForeColor = System.Drawing.Color.White;
            this.cboasset.Location = new System.Drawing.Point(14, 334);
            this.cboasset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboasset.Name = "cboasset";
            this.cboasset.Size = new System.Drawing.Size(274, 20);
            this.cboasset.TabIndex = 2;
            this.cboasset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.DimGray;
            this.splitContainer1.Panel1.Controls.Add(this.btnalLine);
            this.splitContainer1.Panel1.Controls.Add(this.ychart);
            this.splitContainer1.Panel1.Controls.Add(this.lbYan);
            this.splitContainer1.Panel1.Controls.Add(this.lbYax);
            this.splitContainer1.Panel1.Controls.Add(this.numareayan);
            this.splitContainer1.Panel1.Controls.Add(this.numareayax);
            this.splitContainer1.Panel1.Controls.Add(this.btnCompare);
            this.splitContainer1.Panel1.Controls.Add(this.panelRows);
            this.splitContainer1.Panel1.Controls.Add(this.panelStyle);
            this.splitContainer1.Panel1.Controls.Add(this.chboxline);
            this.splitContainer1.Panel1.Controls.Add(this.panelView);
            this.splitContainer1.Panel1.Controls.Add(this.lalstore);
            this.splitContainer1.Panel1.Controls.Add(this.panelLine);
            this.splitContainer1.Panel1.Controls.Add(this.panelGroup);
            this.splitContainer1.Panel1.Controls.Add(this.panelMode);
            this.splitContainer1.Panel1.Controls.Add(this.lstcheck);
            this.splitContainer1.Panel1.Controls.Add(this.cboasset);
            this.splitContainer1.Panel1.Controls.Add(this.strardata);
            this.splitContainer1.Panel1.ForeColor = System.Drawing.Color.White;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Gray;
            this.splitContainer1.Panel2.Controls.Add(this.splitter1);
            this.splitContainer1.Panel2.Controls.Add(this.cbochart);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(1011, 699);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnalLine
            // 
            this.btnalLine.BackColor = System.Drawing.Color.SteelBlue;
            this.btnalLine.ForeColor = System.Drawing.Color.White;
            this.btnalLine.Location = new System.Drawing.Point(145, 621);
            this.btnalLine.Name = "btnalLine";
            this.btnalLine.Size = new System.Drawing.Size(138, 31);
            this.btnalLine.TabIndex = 35;
            this.btnalLine.Text = "All lines";
            this.btnalLine.UseVisualStyleBackColor = false;
            this.btnalLine.Click += new System.EventHandler(this.BtnalLine_Click);
            // 
            // ychart
            // 
            this.ychart.AutoSize = true;
            this.ychart.Location = new System.Drawing.Point(10, 611);
            this.ychart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ychart.Name = "ychart";
            this.ychart.Size = new System.Drawing.Size(87, 20);
            this.ychart.TabIndex = 34;
            this.ychart.Text = "Y range";
            this.ychart.UseVisualStyleBackColor = true;
            this.ychart.CheckedChanged += new System.EventHandler(this.YRange_ValueChanged);
            // 
            // lbYan
            // 
            this.lbYan.AutoSize = true;
            this.lbYan.Location = new System.Drawing.Point(64, 667);
            this.lbYan.Name = "lbYan";
            this.lbYan.Size = new System.Drawing.Size(59, 16);
            this.lbYan.TabIndex = 31;
            this.lbYan.Text = "Y min";
            // 
            // lbYax
            // 
            this.lbYax.AutoSize = true;
            this.lbYax.Location = new System.Drawing.Point(67, 636);
            this.lbYax.Name = "lbYax";
            this.lbYax.Size = new System.Drawing.Size(56, 16);
            this.lbYax.TabIndex = 30;
            this.lbYax.Text = "Y max";
            // 
            // numareayan
            // 
            this.numareayan.BackColor = System.Drawing.Color.LightCyan;
            this.numareayan.DecimalPlaces = 2;
            this.numareayan.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numareayan.Location = new System.Drawing.Point(6, 665);
            this.numareayan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numareayan.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numareayan.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numareayan.Name = "numareayan";
            this.numareayan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numareayan.Size = new System.Drawing.Size(52, 20);
            this.numareayan.TabIndex = 29;
            this.numareayan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numareayan.Value = new decimal(new int[] { 5, 0, 0, -2147483648 });
            this.numareayan.ValueChanged += new System.EventHandler(this.YRange_ValueChanged);
            // 
            // numareayax
            // 
            this.numareayax.BackColor = System.Drawing.Color.LightSalmon;
            this.numareayax.DecimalPlaces = 2;
            this.numareayax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numareayax.Location = new System.Drawing.Point(7, 633);
            this.numareayax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numareayax.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numareayax.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numareayax.Name = "numareayax";
            this.numareayax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numareayax.Size = new System.Drawing.Size(50, 20);
            this.numareayax.TabIndex = 28;
            this.numareayax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numareayax.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numareayax.ValueChanged += new System.EventHandler(this.YRange_ValueChanged);
            // 
            // btnCompare
            // 
            this.btnCompare.BackColor = System.Drawing.Color.CadetBlue;
            this.btnCompare.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompare.Location = new System.Drawing.Point(145, 659);
            this.btnCompare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(138, 30);
            this.btnCompare.TabIndex = 27;
            this.btnCompare.Text = "Compare";
            this.btnCompare.UseVisualStyleBackColor = false;
            this.btnCompare.Click += new System.EventHandler(this.BtnCompare_Click);
            // 
            // panelRows
            // 
            this.panelRows.Controls.Add(this.radAll);
            this.panelRows.Controls.Add(this.radFiltered);
            this.panelRows.Location = new System.Drawing.Point(32, 485);
            this.panelRows.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelRows.Name = "panelRows";
            this.panelRows.Size = new System.Drawing.Size(217, 29);
            this.panelRows.TabIndex = 26;
            // 
            // radAll
            // 
            this.radAll.AutoSize = true;
            this.radAll.Location = new System.Drawing.Point(5, 4);
            this.radAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(70, 20);
            this.radAll.TabIndex = 26;
            this.radAll.TabStop = true;
            this.radAll.Text = "All";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new System.EventHandler(this.RadAll_CheckedChanged);
            // 
            // radFiltered
            // 
            this.radFiltered.AutoSize = true;
            this.radFiltered.Location = new System.Drawing.Point(129, 4);
            this.radFiltered.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radFiltered.Name = "radFiltered";
            this.radFiltered.Size = new System.Drawing.Size(93, 20);
            this.radFiltered.TabIndex = 25;
            this.radFiltered.TabStop = true;
            this.radFiltered.Text = "Filtered";
            this.radFiltered.UseVisualStyleBackColor = true;
            this.radFiltered.CheckedChanged += new System.EventHandler(this.RadFiltered_CheckedChanged);
            // 
            // panelStyle
            // 
            this.panelStyle.BackColor = System.Drawing.Color.DimGray;
            this.panelStyle.Controls.Add(this.chartLine);
            this.panelStyle.Controls.Add(this.charConnectPoint);
            this.panelStyle.Controls.Add(this.chradar);
            this.panelStyle.Location = new System.Drawing.Point(8, 518);
            this.panelStyle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelStyle.Name = "panelStyle";
            this.panelStyle.Size = new System.Drawing.Size(278, 21);
            this.panelStyle.TabIndex = 24;
            // 
            // chartLine
            // 
            this.chartLine.AutoSize = true;
            this.chartLine.Location = new System.Drawing.Point(214, 1);
            this.chartLine.Name = "chartLine";
            this.chartLine.Size = new System.Drawing.Size(47, 20);
            this.chartLine.TabIndex = 2;
            this.chartLine.TabStop = true;
            this.chartLine.Text = "Area";
            this.chartLine.UseVisualStyleBackColor = true;
            this.chartLine.CheckedChanged += new System.EventHandler(this.ChartLine_CheckedChanged);
            // 
            // charConnectPoint
            // 
            this.charConnectPoint.AutoSize = true;
            this.charConnectPoint.Location = new System.Drawing.Point(3, 1);
            this.charConnectPoint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.charConnectPoint.Name = "charConnectPoint";
            this.charConnectPoint.Size = new System.Drawing.Size(79, 20);
            this.charConnectPoint.TabIndex = 1;
            this.charConnectPoint.TabStop = true;
            this.charConnectPoint.Text = "Connect";
            this.charConnectPoint.UseVisualStyleBackColor = true;
            // 
            // chradar
            // 
            this.chradar.AutoSize = true;
            this.chradar.Location = new System.Drawing.Point(112, 1);
            this.chradar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chradar.Name = "chradar";
            this.chradar.Size = new System.Drawing.Size(80, 20);
            this.chradar.TabIndex = 0;
            this.chradar.TabStop = true;
            this.chradar.Text = "Radar";
            this.chradar.UseVisualStyleBackColor = true;
            this.chradar.CheckedChanged += new System.EventHandler(this.Chradar_CheckedChanged);
            // 
            // chboxline
            // 
            this.chboxline.BackColor = System.Drawing.Color.DimGray;
            this.chboxline.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chboxline.CheckOnClick = true;
            this.chboxline.ColumnWidth = 54;
            this.chboxline.ForeColor = System.Drawing.Color.White;
            this.chboxline.FormattingEnabled = true;
            this.chboxline.Location = new System.Drawing.Point(32, 554);
            this.chboxline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chboxline.MultiColumn = true;
            this.chboxline.Name = "chboxline";
            this.chboxline.Size = new System.Drawing.Size(225, 45);
            this.chboxline.TabIndex = 22;
            this.chboxline.ThreeDCheckBoxes = true;
            this.chboxline.SelectedIndexChanged += new System.EventHandler(this.ChkboxLine_SelectedIndexChanged);
            // 
            // panelView
            // 
            this.panelView.Controls.Add(this.chartView);
            this.panelView.Controls.Add(this.tableView);
            this.panelView.Location = new System.Drawing.Point(150, 427);
            this.panelView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(66, 55);
            this.panelView.TabIndex = 21;
            // 
            // chartView
            // 
            this.chartView.AutoSize = true;
            this.chartView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartView.ForeColor = System.Drawing.Color.OrangeRed;
            this.chartView.Location = new System.Drawing.Point(4, 31);
            this.chartView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartView.Name = "chartView";
            this.chartView.Size = new System.Drawing.Size(55, 17);
            this.chartView.TabIndex = 1;
            this.chartView.TabStop = true;
            this.chartView.Text = "Chart";
            this.chartView.UseVisualStyleBackColor = true;
            this.chartView.CheckedChanged += new System.EventHandler(this.ChartView_CheckedChanged);
            // 
            // tableView
            // 
            this.tableView.AutoSize = true;
            this.tableView.Location = new System.Drawing.Point(4, 5);
            this.tableView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableView.Name = "tableView";
            this.tableView.Size = new System.Drawing.Size(50, 20);
            this.tableView.TabIndex = 0;
            this.tableView.TabStop = true;
            this.tableView.Text = "Table";
            this.tableView.UseVisualStyleBackColor = true;
            this.tableView.CheckedChanged += new System.EventHandler(this.ResetPanel);
            // 
            // lalstore
            // 
            this.lalstore.AutoSize = true;
            this.lalstore.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lalstore.Location = new System.Drawing.Point(111, 10);
            this.lalstore.Name = "lalstore";
            this.lalstore.Size = new System.Drawing.Size(74, 20);
            this.lalstore.TabIndex = 18;
            this.lalstore.Text = "Filter";
            this.lalstore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLine
            // 
            this.panelLine.Controls.Add(this.radline2);
            this.panelLine.Controls.Add(this.radline1);
            this.panelLine.Location = new System.Drawing.Point(218, 427);
            this.panelLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(69, 55);
            this.panelLine.TabIndex = 17;
            // 
            // radline2
            // 
            this.radline2.AutoSize = true;
            this.radline2.Location = new System.Drawing.Point(4, 31);
            this.radline2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radline2.Name = "radline2";
            this.radline2.Size = new System.Drawing.Size(59, 20);
            this.radline2.TabIndex = 1;
            this.radline2.TabStop = true;
            this.radline2.Text = "Line2";
            this.radline2.UseVisualStyleBackColor = true;
            this.radline2.CheckedChanged += new System.EventHandler(this.RadLine2_CheckedChanged);
            // 
            // radline1
            // 
            this.radline1.AutoSize = true;
            this.radline1.Location = new System.Drawing.Point(4, 5);
            this.radline1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radline1.Name = "radline1";
            this.radline1.Size = new System.Drawing.Size(58, 20);
            this.radline1.TabIndex = 0;
            this.radline1.TabStop = true;
            this.radline1.Text = "Line1";
            this.radline1.UseVisualStyleBackColor = true;
            // 
            // panelGroup
            // 
            this.panelGroup.Controls.Add(this.StoreCheck);
            this.panelGroup.Controls.Add(this.cameraCheck);
            this.panelGroup.Location = new System.Drawing.Point(78, 428);
            this.panelGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(69, 54);
            this.panelGroup.TabIndex = 16;
            // 
            // StoreCheck
            // 
            this.StoreCheck.AutoSize = true;
            this.StoreCheck.Location = new System.Drawing.Point(2, 4);
            this.StoreCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.StoreCheck.Name = "StoreCheck";
            this.StoreCheck.Size = new System.Drawing.Size(69, 20);
            this.StoreCheck.TabIndex = 1;
            this.StoreCheck.TabStop = true;
            this.StoreCheck.Text = "Store";
            this.StoreCheck.UseVisualStyleBackColor = true;
            this.StoreCheck.CheckedChanged += new System.EventHandler(this.StoreCheck_CheckedChanged);
            // 
            // cameraCheck
            // 
            this.cameraCheck.AutoSize = true;
            this.cameraCheck.Location = new System.Drawing.Point(2, 27);
            this.cameraCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraCheck.Name = "Staff";
            this.cameraCheck.Size = new System.Drawing.Size(44, 20);
            this.cameraCheck.TabIndex = 0;
            this.cameraCheck.TabStop = true;
            this.cameraCheck.Text = "Staff";
            this.cameraCheck.UseVisualStyleBackColor = true;
            this.cameraCheck.CheckedChanged += new System.EventHandler(this.CameraCheck_CheckedChanged);
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.eamp);
            this.panelMode.Controls.Add(this.eavg);
            this.panelMode.Location = new System.Drawing.Point(7, 428);
            this.panelMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(69, 52);
            this.panelMode.TabIndex = 15;
            // 
            // eamp
            // 
            this.eamp.AutoSize = true;
            this.eamp.Location = new System.Drawing.Point(3, 4);
            this.eamp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.eamp.Name = "eamp";
            this.eamp.Size = new System.Drawing.Size(63, 20);
            this.eamp.TabIndex = 1;
            this.eamp.TabStop = true;
            this.eamp.Text = "Amp";
            this.eamp.UseVisualStyleBackColor = true;
            this.eamp.CheckedChanged += new System.EventHandler(this.Eamp_CheckedChanged);
            // 
            // eavg
            // 
            this.eavg.AutoSize = true;
            this.eavg.Location = new System.Drawing.Point(3, 27);
            this.eavg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.eavg.Name = "eavg";
            this.eavg.Size = new System.Drawing.Size(46, 20);
            this.eavg.TabIndex = 0;
            this.eavg.TabStop = true;
            this.eavg.Text = "Avg";
            this.eavg.UseVisualStyleBackColor = true;
            this.eavg.CheckedChanged += new System.EventHandler(this.Eavg_CheckedChanged);
            // 
            // lstcheck
            // 
            this.lstcheck.BackColor = System.Drawing.Color.DimGray;
            this.lstcheck.ForeColor = System.Drawing.Color.White;
            this.lstcheck.FormattingEnabled = true;
            this.lstcheck.ItemHeight = 16;
            this.lstcheck.Location = new System.Drawing.Point(14, 34);
            this.lstcheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstcheck.Name = "lstcheck";
            this.lstcheck.Size = new System.Drawing.Size(273, 292);
            this.lstcheck.TabIndex = 4;
            this.lstcheck.SelectedIndexChanged += new System.EventHandler(this.Lstcheck_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 699);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // cbochart
            // 
            this.cbochart.Location = new System.Drawing.Point(3, 270);
            this.cbochart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbochart.Name = "cbochart";
            this.cbochart.Size = new System.Drawing.Size(298, 304);
            this.cbochart.TabIndex = 1;
            this.cbochart.Text = "cbochart";
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGray;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(301, 258);
            this.dataGridView1.TabIndex = 0;
            // 
            // polarview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 699);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "polarview";
            this.Text = "polarview";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numareayan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numareayax)).EndInit();
            this.panelRows.ResumeLayout(false);
            this.panelRows.PerformLayout();
            this.panelStyle.ResumeLayout(false);
            this.panelStyle.PerformLayout();
            this.panelView.ResumeLayout(false);
            this.panelView.PerformLayout();
            this.panelLine.ResumeLayout(false);
            this.panelLine.PerformLayout();
            this.panelGroup.ResumeLayout(false);
            this.panelGroup.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.panelMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbochart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
