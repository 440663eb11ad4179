/*
 * Shows per-channel frequency band values loaded through a SQL helper in a Windows Forms editor.
 * The user can highlight values against min/max thresholds, pick cells into a selection list, and
 * save that list as a selection table or as a named custom protocol. The All view queries raw and
 * cooked band data into resultRaw and resultCooked. The Protocol, List, Group and Channels views
 * only filter those cached lists by channel name, so they show rows only after viewResults has
 * run. After each rebind of gridBands, gridThreshold recolours the cells; clicks on gridBands
 * append rows to gridSelection, which the Save and New protocol buttons read by column position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Subsystem;

namespace FFT_ProtocolEd
{
    public class ProtocolEditorForm : Form
    {
        #region Variable and CTOR

        /// <summary>
        /// Raw band metrics for all channels, replaced on each viewResults call and read by
        /// filterByChannel; empty until the All view has loaded them.
        /// </summary>
        private List<MetricView> resultRaw;
        /// <summary>
        /// Cooked counterpart of resultRaw, filled by the same viewResults call.
        /// </summary>
        private List<MetricView> resultCooked;
        /// <summary>
        /// Passed unchanged to both ToMetricViews calls in viewResults.
        /// </summary>
        private readonly List<string> streamRow;
        /// <summary>
        /// Band column names that maxTenMerge looks up by name in each gridBands row, so every
        /// entry must exist as a column of the bound table or the lookup throws.
        /// </summary>
        private readonly List<string> channelColumn;

        /// <summary>
        /// Database helper behind every query and write in this form; each call passes "dbph" as
        /// its first argument.
        /// </summary>
        private readonly SqlLib server;
        private DataTable showSQLdata;
        private readonly LprLib commbLib;
        private readonly Util util;
        public ProtocolEditorForm()
        {
            resultRaw = new List<MetricView>();
            resultCooked = new List<MetricView>();
            streamRow = new List<string>();
            // Ten band names; maxTenMerge pairs each with every grid row, so a table of 8 channel
            // rows yields 80 candidate cells.
            channelColumn = new List<string> {"Delta", "Theta", "Alpha", "Alpha1", "Alpha2", "Beta", "Beta1", "Beta2", "Beta3", "Hbeta"};
            server = new SqlLib();
            showSQLdata = new DataTable();
            commbLib = new LprLib();
            util = new Util();
            InitializeComponent();
        }

        #endregion Variable and CTOR

        #region Main run

        /// <summary>
        /// Rebinds listProtocols to the table behind the checked view and shows or hides the info
        /// boxes. The ifs are independent, but the four radio buttons share groupView, so at most
        /// one branch runs. DisplayMember and ValueMember are set before DataSource, so the
        /// protocoledname column is displayed when the binding is made.
        /// </summary>
        private void selectOption()
        {
            var datatable = new DataTable();
            if (radioProtocol.Checked)
            {
                listProtocols.Visible = true;
                textInfo.Visible = true;
                textChannels.Visible = true;

                #region Select list

                datatable = server.GetDataSet("dbph", "select protocoledname,SelectList from cfgFFTMaster");
                listProtocols.DisplayMember = "protocoledname";
                listProtocols.ValueMember = "protocoledname";
                listProtocols.DataSource = datatable;

                #endregion Select list
            }
            if (radioList.Checked)
            {
                listProtocols.Visible = true;
                textInfo.Visible = true;
                textChannels.Visible = true;

                #region Protocol list

                datatable = server.GetDataSet("dbph", "select protocoledname,customprotocol from cfgFFTcustom");
                listProtocols.DisplayMember = "protocoledname";
                listProtocols.ValueMember = "protocoledname";
                listProtocols.DataSource = datatable;

                #endregion Protocol list
            }
            if (radioGroup.Checked)
            {
                // The Group view hides the info boxes, although getgroupProtocollist still writes
                // their text.
                listProtocols.DataBindings.Clear();
                listProtocols.Visible = true;
                textInfo.Visible = false;
                textChannels.Visible = false;
                #region Group list

                datatable = server.GetDataSet("dbph", "select * from TableGroup");
                listProtocols.DisplayMember = "protocoledname";
                listProtocols.ValueMember = "protocoledname";
                listProtocols.DataSource = datatable;

                #endregion Group list
            }
            // The All view only hides the list here; its data is loaded by viewResults through
            // allOptionChanged.
            if (radioAll.Checked)
            {
                listProtocols.Visible = false;
                textInfo.Visible = false;
                textChannels.Visible = false;
            }
            // Reapplies the threshold colours to whatever gridBands holds after the list was
            // rebound.
            gridThreshold();
        }

        /// <summary>
        /// Queries both data sets again on every call and binds the one radioCooked selects. The
        /// formatting uses fixed indices 1 to 10, so the table from ToDataTable needs at least
        /// eleven columns. Column 0 holds the channel label that gridCellClick and maxTenMerge
        /// read, and columns 1 to 10 hold the numeric bands.
        /// </summary>
        private void viewResults()
        {
            this.initSelectGrid();
            gridBands.SuspendLayout();

            // Both sets are cached so filterByChannel can serve either data type later without
            // another query.
            this.resultRaw = this.util.ToMetricViews(this.server.FFTbands(""), this.streamRow);
            this.resultCooked = this.util.ToMetricViews(this.server.FFTbands("Cooked"), this.streamRow);
            if (!radioCooked.Checked)
            {
                gridBands.DataSource = this.util.ToDataTable(this.resultRaw);
            }
            else
                gridBands.DataSource = this.util.ToDataTable(this.resultCooked);
            gridBands.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            gridBands.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridBands.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            gridBands.ColumnHeadersDefaultCellStyle.BackColor = Color.LightBlue;
            gridBands.EnableHeadersVisualStyles = false;

            // N2 only changes the display (1.234 shows as 1.23); the cell value keeps full
            // precision for the threshold tests and the export.
            gridBands.Columns[1].DefaultCellStyle.Format = "N2";
            gridBands.Columns[2].DefaultCellStyle.Format = "N2";
            gridBands.Columns[3].DefaultCellStyle.Format = "N2";
            gridBands.Columns[4].DefaultCellStyle.Format = "N2";
            gridBands.Columns[5].DefaultCellStyle.Format = "N2";
            gridBands.Columns[6].DefaultCellStyle.Format = "N2";
            gridBands.Columns[7].DefaultCellStyle.Format = "N2";
            gridBands.Columns[8].DefaultCellStyle.Format = "N2";
            gridBands.Columns[9].DefaultCellStyle.Format = "N2";
            gridBands.Columns[10].DefaultCellStyle.Format = "N2";
            // The last band column takes the remaining width.
            gridBands.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            gridBands.Show();
            gridBands.ResumeLayout();
            // Runs after the new rows are bound, because colours are set per cell and the rebind
            // replaced the cells.
            gridThreshold();
        }

        /// <summary>
        /// Resets every band cell to black on white, then paints cells at or above numericMax coral
        /// and cells at or below numericMin blue. Column 0, the channel label, is skipped. With the
        /// default limits 1.7 and -1.7, the value 2.05 turns coral, -1.7 turns blue because the
        /// test is inclusive, and 0.4 stays white. A cell meeting both tests ends blue because the
        /// Min test runs second. A null cell value converts to 0.
        /// </summary>
        public void gridThreshold()
        {
            gridBands.SuspendLayout();
            for (var i = 1; i < gridBands.ColumnCount; i++)
            {
                foreach (DataGridViewRow dr in gridBands.Rows)
                {
                    dr.Cells[i].Style.BackColor = Color.White;
                    dr.Cells[i].Style.ForeColor = Color.Black;
                    if (Convert.ToDecimal(dr.Cells[i].Value) >= numericMax.Value)
                        dr.Cells[i].Style.BackColor = Color.LightCoral;
                    if (Convert.ToDecimal(dr.Cells[i].Value) <= numericMin.Value)
                        dr.Cells[i].Style.BackColor = Color.CornflowerBlue;
                }
            }
            gridBands.ResumeLayout();
        }

        /// <summary>
        /// Setting ColumnCount to 4 first drops the Remove column added by an earlier call, so
        /// repeated calls end with exactly one button column.
        /// </summary>
        private void initSelectGrid()
        {
            gridSelection.ColumnCount = 4;
            gridSelection.Columns[0].Name = "Group";
            gridSelection.Columns[1].Name = "ID";
            gridSelection.Columns[2].Name = "Value";
            gridSelection.Columns[3].Name = "Band";
            gridSelection.Columns[0].Width = 40;
            gridSelection.Columns[1].Width = 40;
            gridSelection.Columns[2].Width = 50;
            gridSelection.Columns[3].Width = 60;
            
            gridSelection.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridSelection.Columns[2].DefaultCellStyle.Format = "N2";

            gridSelection.ColumnHeadersDefaultCellStyle.BackColor = Color.MediumAquamarine;
            gridSelection.EnableHeadersVisualStyles = false;

            var button = new DataGridViewButtonColumn();
            button.Name = "Remove";
            button.HeaderText = "Remove";
            button.Width = 50;
            button.ReadOnly = false;
            button.FillWeight = 10;
            button.Text = "Remove";
            button.UseColumnTextForButtonValue = true;
            button.DefaultCellStyle.BackColor = Color.Crimson;
            button.DefaultCellStyle.ForeColor = Color.Red;
            gridSelection.Columns.Add(button);
            // Index 4 is the button column just added; removeSelectedRow recognises it by type,
            // not by index.
            gridSelection.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridSelection.Show();
        }

        /// <summary>
        /// Reads the cfgFFTcustom row named by the selected list item and returns its non-empty
        /// values from column 2 onward, treating the first two columns as non-channel fields. Only
        /// the first matching row is used, and no match yields an empty list. Single quotes are
        /// doubled for the SQL literal, so a'b becomes 'a''b'. As a side effect it fills textInfo
        /// and textChannels.
        /// </summary>
        private List<string> getcustomProtocollist()
        {
            var protolist = listProtocols.GetItemText(listProtocols.SelectedItem);
            var stream = new List<string>();

            var dt = server.GetDataSet("dbph", "select * from cfgFFTcustom where protocoledname='" + protolist.Replace("'", "''") + "'");

            // The row-count test sits in the loop condition, so a query with no match never
            // indexes Rows[0].
            for (var n = 2; dt.Rows.Count > 0 && n < dt.Columns.Count; n++)
            {
                if (dt.Rows[0][n].ToString() != string.Empty)
                    stream.Add(dt.Rows[0][n].ToString());
            }
            textInfo.Text = "Exact match in protocol " + protolist;
            textChannels.Text = string.Join(",", stream.ToArray());
            return stream;
        }

        /// <summary>
        /// Same extraction as getcustomProtocollist, but over TableGroup; used by the List view and
        /// by selectSingleGroup.
        /// </summary>
        private List<string> getgroupProtocollist()
        {
            var grouplist = listProtocols.GetItemText(listProtocols.SelectedItem);
            var stream = new List<string>();

            var dt = server.GetDataSet("dbph", "select * from TableGroup where protocoledname='" + grouplist.Replace("'", "''") + "'");

            for (var n = 2; dt.Rows.Count > 0 && n < dt.Columns.Count; n++)
            {
                if (dt.Rows[0][n].ToString() != string.Empty)
                    stream.Add(dt.Rows[0][n].ToString());
            }
            textInfo.Text = "Check sub protocol in group " + grouplist;
            textChannels.Text = string.Join(",", stream.ToArray());
            return stream;
        }

        #region gridOperate

        /// <summary>
        /// Removes every "CH" from each metric's Location and compares the rest exactly with each
        /// requested name, so "CH12" matches "12" but not "012" or "CH12". Rows come out in stream
        /// order, and a name listed twice adds its rows twice.
        /// </summary>
        private List<MetricView> filterByChannel(List<string> stream)
        {
            var result = new List<MetricView>();
            if (!radioCooked.Checked)
            {
                foreach (var item in stream)
                {
                    result.AddRange(resultRaw.Where(x => x.Location.Replace("CH", string.Empty) == item));
                }
            }
            else
            {
                foreach (var item in stream)
                {
                    result.AddRange(resultCooked.Where(x => x.Location.Replace("CH", string.Empty) == item));
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds gridBands for the checked view. Channels takes the channel list from the first
        /// row of FFTRaw3 or FFTRaw3Cooked, Protocol uses getcustomProtocollist, List uses
        /// getgroupProtocollist, and Group delegates to selectSingleGroup. The view buttons share
        /// groupView and Raw/Cooked share groupDataType, so at most one branch runs. With All
        /// checked no branch runs and the grid keeps its data.
        /// </summary>
        private void reshapedataSource()
        {
            if (radioBands.Checked && radioRaw.Checked)
            {
                gridBands.DataSource = util.ToDataTable(filterByChannel(server.GetStringcolumnToList("dbph", "select * from FFTRaw3 limit 1")));
            }
            if (radioBands.Checked && radioCooked.Checked)
            {
                gridBands.DataSource = util.ToDataTable(filterByChannel(server.GetStringcolumnToList("dbph", "select * from FFTRaw3Cooked limit 1")));
            }
            if (radioProtocol.Checked)
            {
                gridBands.DataSource = util.ToDataTable(filterByChannel(getcustomProtocollist()));
            }
            if (radioList.Checked)
            {
                gridBands.DataSource = util.ToDataTable(filterByChannel(getgroupProtocollist()));
            }
            if (radioGroup.Checked)
            {
                selectSingleGroup();
            }
            gridThreshold();
        }

        /// <summary>
        /// Loads the first lightfile row into showSQLdata for setChangingheader.
        /// </summary>
        private void displayChabel()
        {
            showSQLdata = server.GetDataSet("dbph", "select * from lightfile limit 1");
        }

        /// <summary>
        /// When File is checked, sets the window title from the filename column, or from
        /// filenameCooked in Cooked mode. The lightfile query must return at least one row, because
        /// Rows[0] is read directly.
        /// </summary>
        private void setChangingheader()
        {
            var id = "";
            if (radioCooked.Checked)
            {
                id = "Cooked";
            }
            if (radioFileName.Checked)
            {
                displayChabel();
                Text = showSQLdata.Rows[0]["filename" + id].ToString();
            }
        }

        #endregion gridOperate

        /// <summary>
        /// Unpivots the bound table into one row per channel and band, tagged Group "CH", then
        /// keeps the ten highest and ten lowest Values. With 80 candidates this returns 10 + 10 =
        /// 20 rows. Math.Min caps both loops for small tables. With fewer than 20 candidates the
        /// two halves share rows, and Merge appends without a primary key, so with 15 candidates
        /// five cells appear twice. Returns the empty schema when nothing is bound.
        /// </summary>
        public DataTable maxTenMerge()
        {
            var dt = (DataTable) gridBands.DataSource;
            var s = new DataTable();
            s.Columns.Add("Group");
            s.Columns.Add("ID");
            // Typed as double so that "Value desc" sorts numerically rather than as text.
            s.Columns.Add("Value", typeof (double));
            s.Columns.Add("Band");
            if (dt == null) return s;
            foreach (var column in channelColumn)
            {
                foreach (DataRow newrow in dt.Rows)
                {
                    s.Rows.Add(new object[] {"CH", newrow[0], newrow[column], column});
                }
            }
            var max = s.Select("", "Value desc");
            var min = s.Select("", "Value asc");
            var cpytable = s.Clone();
            var cpytable2 = s.Clone();
            for (var l = 0; l < Math.Min(10, max.Length); l++)
            {
                cpytable.ImportRow(max[l]);
            }
            for (var f = 0; f < Math.Min(10, min.Length); f++)
            {
                cpytable2.ImportRow(min[f]);
            }
            cpytable.Merge(cpytable2);
            return cpytable;
        }

        /// <summary>
        /// Loads the selected group's channels, strips "CH" from each to match filterByChannel's
        /// stripped Locations, and binds the result. A group with no channels leaves the grid as it
        /// was.
        /// </summary>
        private void selectSingleGroup()
        {
            var groupName = listProtocols.GetItemText(listProtocols.SelectedItem);
            gridBands.SuspendLayout();
            var protocollist =
                getgroupProtocollist();

            if (protocollist.Count > 0)
            {
                var channelList = new List<string>();

                foreach (var item in protocollist)
                {
                    channelList.Add(item.Replace("CH", string.Empty));
                }
                gridBands.DataSource = util.ToDataTable(filterByChannel(channelList));
                gridBands.Show();
            }
            gridBands.ResumeLayout();
            gridThreshold();
        }

        #endregion Main run

        #region Function

        #region Form

        /// <summary>
        /// Runs when the File radio changes: refreshes the grid for the current view, then updates
        /// the window title.
        /// </summary>
        private void FFT_KeypressUI(object sender, EventArgs e)
        {
            if (radioList.Checked || radioProtocol.Checked && !radioGroup.Checked) reshapedataSource();
            if (radioGroup.Checked) selectSingleGroup();
            if (radioAll.Checked) viewResults();
            setChangingheader();
        }

        /// <summary>
        /// Only radioCooked is wired to this handler. CheckedChanged also fires when radioCooked is
        /// unchecked, so choosing Raw runs this handler too. The grid is rebuilt for the new data
        /// type in every view, including Channels.
        /// </summary>
        private void KeypressUIorBands(object sender, EventArgs e)
        {
            if (radioList.Checked || radioProtocol.Checked && !radioGroup.Checked) reshapedataSource();
            if (radioGroup.Checked) selectSingleGroup();
            if (radioAll.Checked) viewResults();
            if (radioBands.Checked) reshapedataSource();
            setChangingheader();
        }

        #endregion Form

        #region UI Control

        private void listOptionChanged(object sender, EventArgs e)
        {
            selectOption();
        }

        private void protocolOptionChanged(object sender, EventArgs e)
        {
            selectOption();
        }

        /// <summary>
        /// Fires on both checking and unchecking All, so leaving the All view also queries both
        /// data sets again.
        /// </summary>
        private void allOptionChanged(object sender, EventArgs e)
        {
            viewResults();
        }

        /// <summary>
        /// Recolours after a column sort so the highlighting follows the reordered rows.
        /// </summary>
        private void gridSorted(object sender, EventArgs e)
        {
            gridThreshold();
        }

        private void maxValueChange(object sender, EventArgs e)
        {
            gridThreshold();
        }

        private void minValueChange(object sender, EventArgs e)
        {
            gridThreshold();
        }

        /// <summary>
        /// Fires on uncheck too, so the Checked test limits the reload to entering the Channels
        /// view.
        /// </summary>
        private void bandsOptionChanged(object sender, EventArgs e)
        {
            if (radioBands.Checked) reshapedataSource();
        }

        /// <summary>
        /// Appends the clicked band cell to gridSelection as "CH", the channel from column 0, the
        /// value rounded to two decimals, and the column header as band. Header clicks (-1) and the
        /// channel column are ignored, and the same cell can be added repeatedly. Decimal
        /// Math.Round rounds halves to even, so 1.235 becomes 1.24 and 1.225 becomes 1.22.
        /// </summary>
        private void gridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex > 0 && gridBands.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {

                var Letter = "CH";
                var rowChannel = gridBands.Rows[e.RowIndex].Cells[0].Value.ToString();
                var colvalueround = Math.Round(Convert.ToDecimal(gridBands.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), 2);
                var headind = gridBands.Columns[e.ColumnIndex].HeaderText;
                gridSelection.Rows.Add(new object[] {Letter, rowChannel, colvalueround, headind});
            }
            gridThreshold();
        }

        /// <summary>
        /// Only clicks on the button column of a data row remove that row; header clicks have
        /// RowIndex -1.
        /// </summary>
        private void removeSelectedRow(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView) sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                gridSelection.Rows.RemoveAt(e.RowIndex);
        }

        private void listSelectionChanged(object sender, EventArgs e)
        {
            reshapedataSource();
        }

        private void formLoad(object sender, EventArgs e)
        {
            gridThreshold();
        }

        /// <summary>
        /// Writes a header line of column names, then one comma-joined line per row of the bound
        /// table. It uses the underlying values, not the N2 display. The lines are built before the
        /// dialog, and nothing is written if no DataTable is bound or the dialog is cancelled.
        /// </summary>
        private void exportCsv(object sender, EventArgs e)
        {
            var protocolRelist = new List<string>();
            var sf = new SaveFileDialog();
            sf.Filter = "|*.csv|Text (*.txt)|*.txt|All files (*.*)|*.*";
            protocolRelist.Clear();
            var dt = (DataTable) gridBands.DataSource;
            if (dt == null) return;
            var columnNames = dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();

            var headstring = string.Join(",", columnNames);
            protocolRelist.Add(headstring);
            var lines = dt
                .AsEnumerable()
                .Select(row => string.Join(",", row.ItemArray));
            protocolRelist.AddRange(lines);
            if (sf.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllLines(sf.FileName, protocolRelist);
            }
        }

        private void clearSelection(object sender, EventArgs e)
        {
            gridSelection.Rows.Clear();
            gridSelection.Refresh();
        }

        /// <summary>
        /// Each assignment raises ValueChanged when the value differs, so the grid is recoloured
        /// through maxValueChange and minValueChange.
        /// </summary>
        private void resetThreshold(object sender, EventArgs e)
        {
            numericMax.Value = 1.7m;
            numericMin.Value = -1.7m;
        }

        /// <summary>
        /// Appends the top and bottom ten to gridSelection without clearing earlier selections.
        /// </summary>
        private void getSelectList(object sender, EventArgs e)
        {
            foreach (DataRow dr in maxTenMerge().Rows)
            {
                gridSelection.Rows.Add(new object[] {dr["Group"], dr["ID"], dr["Value"], dr["Band"]});
            }
        }

        /// <summary>
        /// Copies band, channel and value from gridSelection columns 3, 1 and 2, sorts by band, and
        /// passes the result to insertFFTSel. The columns are untyped strings, so the sort is
        /// alphabetical: "Alpha", "Alpha1", "Beta". The message appears after the call returns.
        /// </summary>
        private void sendRawData(object sender, EventArgs e)
        {
            var dtb = new DataTable();
            dtb.Columns.Add("Index");
            dtb.Columns.Add("ID");
            dtb.Columns.Add("Value");
            foreach (DataGridViewRow drv in gridSelection.Rows)
            {
                dtb.Rows.Add(new object[] {drv.Cells[3].Value, drv.Cells[1].Value, drv.Cells[2].Value});
            }
            var dv = dtb.DefaultView;
            dv.Sort = "Index";
            var sortedDT = dv.ToTable();
            server.insertFFTSel(sortedDT, "dbph");
            MessageBox.Show("Save completed");
        }

        private void groupOptionChanged(object sender, EventArgs e)
        {
            selectOption();
        }

        /// <summary>
        /// Needs at least one selection row and a non-empty name from the CustomID dialog;
        /// cancelling returns without a message. The Group cell ("CH") is stored as Location. The
        /// rows are written to cfgFFTcustom under that name, then selectOption reloads the list.
        /// </summary>
        private void buildNewProFF(object sender, EventArgs e)
        {
            if (gridSelection.Rows.Count <= 0) return;

            using (var cp = new CustomID())
            {
                if (cp.ShowDialog() != DialogResult.OK) return;
                var protocolName = cp.ReturnProtocolName;
                if (protocolName.Length > 0)
                {
                    var dtb = new DataTable();
                    dtb.Columns.Add("protocoledname");
                    dtb.Columns.Add("Band");
                    dtb.Columns.Add("ID");
                    dtb.Columns.Add("Value", typeof (double));
                    dtb.Columns.Add("Location");

                    foreach (DataGridViewRow drv in gridSelection.Rows)
                    {
                        dtb.Rows.Add(new object[]
                        {
                            protocolName,
                            drv.Cells[3].Value,
                            drv.Cells[1].Value,
                            drv.Cells[2].Value,
                            drv.Cells[0].Value
                        });
                    }
                    if (dtb.Rows.Count > 0)
                    {
                        server.LoadRALVENIACustomProtocol(dtb, "dbph", "cfgFFTcustom", protocolName);
                        MessageBox.Show("Import to FFT list success");
                        selectOption();
                        return;
                    }
                }
                else MessageBox.Show("No protocol name");
            }
        }

        /// <summary>
        /// Acts only in the Group view; after confirmation it deletes the TableGroup rows with the
        /// selected name and reloads the list.
        /// </summary>
        private void deleteThegroupprotocol(object sender, EventArgs e)
        {
            if (radioGroup.Checked)
            {
                var protocoldel = listProtocols.GetItemText(listProtocols.SelectedItem);

                if (MessageBox.Show("Confirm delete The protocol " + protocoldel + "?", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    server.ExecuteScalar("dbph", "Delete From TableGroup where protocoledname ='" + protocoldel.Replace("'", "''") + "'");
                    selectOption();
                }
            }
        }

        #endregion UI Control

        #endregion Function

        #region Designer

        private IContainer components;
        private SplitContainer splitMain;
        private SplitContainer splitGrids;
        private DataGridView gridBands;
        private SplitContainer splitSelection;
        private DataGridView gridSelection;
        private GroupBox groupHeader;
        private GroupBox groupDataType;
        private ListBox listProtocols;
        private GroupBox groupView;
        private RadioButton radioAll;
        private RadioButton radioList;
        private RadioButton radioProtocol;
        private Button buttonSave;
        private Button buttonClear;
        private Button buttonResetThreshold;
        private Button buttonTopTen;
        private NumericUpDown numericMin;
        private NumericUpDown numericMax;
        private RadioButton radioFileName;
        private RadioButton radioCooked;
        private RadioButton radioRaw;
        private TextBox textChannels;
        private TextBox textInfo;
        private GroupBox groupThreshold;
        private Button buttonExport;
        private Button buttonNewProtocol;
        private RadioButton radioGroup;
        private Button buttonDelete;
        private RadioButton radioBands;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each control event to the handlers above; radioRaw has no
        /// handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ProtocolEditorForm));
            splitMain = new SplitContainer();
            splitGrids = new SplitContainer();
            gridBands = new DataGridView();
            splitSelection = new SplitContainer();
            gridSelection = new DataGridView();
            listProtocols = new ListBox();
            buttonDelete = new Button();
            buttonNewProtocol = new Button();
            groupThreshold = new GroupBox();
            numericMax = new NumericUpDown();
            numericMin = new NumericUpDown();
            buttonExport = new Button();
            textInfo = new TextBox();
            textChannels = new TextBox();
            groupView = new GroupBox();
            radioBands = new RadioButton();
            radioGroup = new RadioButton();
            radioAll = new RadioButton();
            radioList = new RadioButton();
            radioProtocol = new RadioButton();
            buttonSave = new Button();
            buttonClear = new Button();
            buttonResetThreshold = new Button();
            buttonTopTen = new Button();
            groupHeader = new GroupBox();
            radioFileName = new RadioButton();
            groupDataType = new GroupBox();
            radioCooked = new RadioButton();
            radioRaw = new RadioButton();
            ((ISupportInitialize) splitMain).BeginInit();
            splitMain.Panel1.SuspendLayout();
            splitMain.Panel2.SuspendLayout();
            splitMain.SuspendLayout();
            ((ISupportInitialize) splitGrids).BeginInit();
            splitGrids.Panel1.SuspendLayout();
            splitGrids.Panel2.SuspendLayout();
            splitGrids.SuspendLayout();
            ((ISupportInitialize) gridBands).BeginInit();
            ((ISupportInitialize) splitSelection).BeginInit();
            splitSelection.Panel1.SuspendLayout();
            splitSelection.Panel2.SuspendLayout();
            splitSelection.SuspendLayout();
            ((ISupportInitialize) gridSelection).BeginInit();
            groupThreshold.SuspendLayout();
            ((ISupportInitialize) numericMax).BeginInit();
            ((ISupportInitialize) numericMin).BeginInit();
            groupView.SuspendLayout();
            groupHeader.SuspendLayout();
            groupDataType.SuspendLayout();
            SuspendLayout();
            // 
            // splitMain
            // 
            splitMain.BackColor = Color.DimGray;
            splitMain.Dock = DockStyle.Fill;
            splitMain.Location = new Point(0, 0);
            splitMain.Name = "splitMain";
            splitMain.Panel1.Controls.Add(splitGrids);
            splitMain.Panel2.BackColor = Color.DimGray;
            splitMain.Panel2.Controls.Add(buttonDelete);
            splitMain.Panel2.Controls.Add(buttonNewProtocol);
            splitMain.Panel2.Controls.Add(groupThreshold);
            splitMain.Panel2.Controls.Add(buttonExport);
            splitMain.Panel2.Controls.Add(textInfo);
            splitMain.Panel2.Controls.Add(textChannels);
            splitMain.Panel2.Controls.Add(groupView);
            splitMain.Panel2.Controls.Add(buttonSave);
            splitMain.Panel2.Controls.Add(buttonClear);
            splitMain.Panel2.Controls.Add(buttonResetThreshold);
            splitMain.Panel2.Controls.Add(buttonTopTen);
            splitMain.Panel2.Controls.Add(groupHeader);
            splitMain.Panel2.Controls.Add(groupDataType);
            splitMain.Panel2.Font = new Font(Font.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            splitMain.Size = new Size(1207, 690);
            splitMain.SplitterDistance = 976;
            splitMain.TabIndex = 0;
            // 
            // splitGrids
            // 
            splitGrids.Dock = DockStyle.Fill;
            splitGrids.Location = new Point(0, 0);
            splitGrids.Name = "splitGrids";
            splitGrids.Panel1.Controls.Add(gridBands);
            splitGrids.Panel2.Controls.Add(splitSelection);
            splitGrids.Size = new Size(976, 690);
            splitGrids.SplitterDistance = 702;
            splitGrids.TabIndex = 0;
            // 
            // gridBands
            // 
            gridBands.AllowUserToAddRows = false;
            gridBands.AllowUserToDeleteRows = false;
            gridBands.AllowUserToResizeColumns = false;
            gridBands.AllowUserToResizeRows = false;
            gridBands.BackgroundColor = Color.Gainsboro;
            gridBands.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridBands.Dock = DockStyle.Fill;
            gridBands.GridColor = Color.DodgerBlue;
            gridBands.Location = new Point(0, 0);
            gridBands.MultiSelect = false;
            gridBands.Name = "gridBands";
            gridBands.ReadOnly = true;
            gridBands.RowHeadersVisible = false;
            gridBands.Size = new Size(702, 690);
            gridBands.TabIndex = 0;
            gridBands.CellContentClick += gridCellClick;
            gridBands.Sorted += gridSorted;
            // 
            // splitSelection
            // 
            splitSelection.Dock = DockStyle.Fill;
            splitSelection.Location = new Point(0, 0);
            splitSelection.Name = "splitSelection";
            splitSelection.Orientation = Orientation.Horizontal;
            splitSelection.Panel1.Controls.Add(gridSelection);
            splitSelection.Panel2.Controls.Add(listProtocols);
            splitSelection.Size = new Size(270, 690);
            splitSelection.SplitterDistance = 482;
            splitSelection.TabIndex = 0;
            // 
            // gridSelection
            // 
            gridSelection.AllowUserToAddRows = false;
            gridSelection.AllowUserToResizeColumns = false;
            gridSelection.AllowUserToResizeRows = false;
            gridSelection.BackgroundColor = Color.DimGray;
            gridSelection.BorderStyle = BorderStyle.Fixed3D;
            gridSelection.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridSelection.Dock = DockStyle.Fill;
            gridSelection.GridColor = Color.Turquoise;
            gridSelection.Location = new Point(0, 0);
            gridSelection.Name = "gridSelection";
            gridSelection.RowHeadersVisible = false;
            gridSelection.Size = new Size(270, 482);
            gridSelection.TabIndex = 0;
            gridSelection.CellContentClick += removeSelectedRow;
            // 
            // listProtocols
            // 
            listProtocols.BackColor = Color.DimGray;
            listProtocols.Dock = DockStyle.Fill;
            listProtocols.Font = new Font(Font.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            listProtocols.ForeColor = Color.White;
            listProtocols.FormattingEnabled = true;
            listProtocols.ItemHeight = 16;
            listProtocols.Location = new Point(0, 0);
            listProtocols.Name = "listProtocols";
            listProtocols.Size = new Size(270, 204);
            listProtocols.TabIndex = 0;
            listProtocols.SelectedIndexChanged += listSelectionChanged;
            // 
            // buttonDelete
            // 
            buttonDelete.BackColor = Color.LightSlateGray;
            buttonDelete.Font = new Font(Font.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonDelete.ForeColor = Color.White;
            buttonDelete.Location = new Point(15, 413);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(165, 29);
            buttonDelete.TabIndex = 14;
            buttonDelete.Text = "Delete protocol";
            buttonDelete.UseVisualStyleBackColor = false;
            buttonDelete.Click += deleteThegroupprotocol;
            // 
            // buttonNewProtocol
            // 
            buttonNewProtocol.BackColor = Color.LightSlateGray;
            buttonNewProtocol.Font = new Font(Font.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonNewProtocol.ForeColor = Color.White;
            buttonNewProtocol.Location = new Point(15, 383);
            buttonNewProtocol.Name = "buttonNewProtocol";
            buttonNewProtocol.Size = new Size(166, 29);
            buttonNewProtocol.TabIndex = 13;
            buttonNewProtocol.Text = "New protocol";
            buttonNewProtocol.UseVisualStyleBackColor = false;
            buttonNewProtocol.Click += buildNewProFF;
            // 
            // groupThreshold
            // 
            groupThreshold.Controls.Add(numericMax);
            groupThreshold.Controls.Add(numericMin);
            groupThreshold.ForeColor = Color.White;
            groupThreshold.Location = new Point(14, 210);
            groupThreshold.Name = "groupThreshold";
            groupThreshold.Size = new Size(166, 51);
            groupThreshold.TabIndex = 12;
            groupThreshold.TabStop = false;
            groupThreshold.Text = "Threshold";
            // 
            // numericMax
            // 
            numericMax.BackColor = Color.Salmon;
            numericMax.DecimalPlaces = 2;
            numericMax.ForeColor = Color.Black;
            numericMax.Increment = new decimal(new int[] {1, 0, 0, 65536});
            numericMax.Location = new Point(18, 20);
            numericMax.Maximum = new decimal(new int[] {10, 0, 0, 0});
            numericMax.Name = "numericMax";
            numericMax.Size = new Size(49, 21);
            numericMax.TabIndex = 2;
            numericMax.TextAlign = HorizontalAlignment.Center;
            numericMax.Value = new decimal(new int[] {17, 0, 0, 65536});
            numericMax.ValueChanged += maxValueChange;
            // 
            // numericMin
            // 
            numericMin.BackColor = Color.CornflowerBlue;
            numericMin.DecimalPlaces = 2;
            numericMin.ForeColor = Color.Black;
            numericMin.Increment = new decimal(new int[] {1, 0, 0, 65536});
            numericMin.Location = new Point(94, 20);
            numericMin.Maximum = new decimal(new int[] {0, 0, 0, 0});
            numericMin.Minimum = new decimal(new int[] {10, 0, 0, -2147483648});
            numericMin.Name = "numericMin";
            numericMin.Size = new Size(49, 21);
            numericMin.TabIndex = 3;
            numericMin.TextAlign = HorizontalAlignment.Center;
            numericMin.Value = new decimal(new int[] {17, 0, 0, -2147418112});
            numericMin.ValueChanged += minValueChange;
            // 
            // buttonExport
            // 
            buttonExport.BackColor = Color.SteelBlue;
            buttonExport.Font = new Font(Font.FontFamily, 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonExport.ForeColor = Color.White;
            buttonExport.Location = new Point(15, 443);
            buttonExport.Name = "buttonExport";
            buttonExport.Size = new Size(166, 29);
            buttonExport.TabIndex = 11;
            buttonExport.Text = "Export";
            buttonExport.UseVisualStyleBackColor = false;
            buttonExport.Click += exportCsv;
            // 
            // textInfo
            // 
            textInfo.BackColor = Color.DimGray;
            textInfo.BorderStyle = BorderStyle.None;
            textInfo.ForeColor = Color.White;
            textInfo.Location = new Point(12, 511);
            textInfo.Multiline = true;
            textInfo.Name = "textInfo";
            textInfo.Size = new Size(168, 54);
            textInfo.TabIndex = 10;
            textInfo.TextAlign = HorizontalAlignment.Center;
            // 
            // textChannels
            // 
            textChannels.BackColor = Color.DimGray;
            textChannels.BorderStyle = BorderStyle.None;
            textChannels.ForeColor = Color.White;
            textChannels.Location = new Point(15, 571);
            textChannels.Multiline = true;
            textChannels.Name = "textChannels";
            textChannels.Size = new Size(169, 108);
            textChannels.TabIndex = 9;
            textChannels.TextAlign = HorizontalAlignment.Center;
            // 
            // groupView
            // 
            groupView.Controls.Add(radioBands);
            groupView.Controls.Add(radioGroup);
            groupView.Controls.Add(radioAll);
            groupView.Controls.Add(radioList);
            groupView.Controls.Add(radioProtocol);
            groupView.ForeColor = Color.White;
            groupView.Location = new Point(14, 122);
            groupView.Name = "groupView";
            groupView.Size = new Size(166, 82);
            groupView.TabIndex = 8;
            groupView.TabStop = false;
            groupView.Text = "View";
            // 
            // radioBands
            // 
            radioBands.AutoSize = true;
            radioBands.Location = new Point(12, 54);
            radioBands.Name = "radioBands";
            radioBands.Size = new Size(97, 22);
            radioBands.TabIndex = 1;
            radioBands.TabStop = true;
            radioBands.Text = "Channels";
            radioBands.UseVisualStyleBackColor = true;
            radioBands.CheckedChanged += bandsOptionChanged;
            // 
            // radioGroup
            // 
            radioGroup.AutoSize = true;
            radioGroup.Location = new Point(12, 36);
            radioGroup.Name = "radioGroup";
            radioGroup.Size = new Size(66, 22);
            radioGroup.TabIndex = 3;
            radioGroup.TabStop = true;
            radioGroup.Text = "Group";
            radioGroup.UseVisualStyleBackColor = true;
            radioGroup.CheckedChanged += groupOptionChanged;
            // 
            // radioAll
            // 
            radioAll.AutoSize = true;
            radioAll.Location = new Point(12, 17);
            radioAll.Name = "radioAll";
            radioAll.Size = new Size(45, 22);
            radioAll.TabIndex = 2;
            radioAll.TabStop = true;
            radioAll.Text = "All";
            radioAll.UseVisualStyleBackColor = true;
            radioAll.CheckedChanged += allOptionChanged;
            // 
            // radioList
            // 
            radioList.AutoSize = true;
            radioList.Location = new Point(106, 17);
            radioList.Name = "radioList";
            radioList.Size = new Size(45, 22);
            radioList.TabIndex = 1;
            radioList.TabStop = true;
            radioList.Text = "List";
            radioList.UseVisualStyleBackColor = true;
            radioList.CheckedChanged += listOptionChanged;
            // 
            // radioProtocol
            // 
            radioProtocol.AutoSize = true;
            radioProtocol.Location = new Point(106, 36);
            radioProtocol.Name = "radioProtocol";
            radioProtocol.Size = new Size(46, 22);
            radioProtocol.TabIndex = 0;
            radioProtocol.TabStop = true;
            radioProtocol.Text = "Protocol";
            radioProtocol.UseVisualStyleBackColor = true;
            radioProtocol.CheckedChanged += protocolOptionChanged;
            // 
            // buttonSave
            // 
            buttonSave.BackColor = Color.LightSlateGray;
            buttonSave.Font = new Font(Font.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(15, 353);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(166, 29);
            buttonSave.TabIndex = 7;
            buttonSave.Text = "Save";
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Click += sendRawData;
            // 
            // buttonClear
            // 
            buttonClear.BackColor = Color.LightSlateGray;
            buttonClear.Font = new Font(Font.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonClear.ForeColor = Color.White;
            buttonClear.Location = new Point(15, 324);
            buttonClear.Name = "buttonClear";
            buttonClear.Size = new Size(166, 28);
            buttonClear.TabIndex = 6;
            buttonClear.Text = "Clear";
            buttonClear.UseVisualStyleBackColor = false;
            buttonClear.Click += clearSelection;
            // 
            // buttonResetThreshold
            // 
            buttonResetThreshold.BackColor = Color.LightSlateGray;
            buttonResetThreshold.Font = new Font(Font.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonResetThreshold.ForeColor = Color.White;
            buttonResetThreshold.Location = new Point(15, 295);
            buttonResetThreshold.Name = "buttonResetThreshold";
            buttonResetThreshold.Size = new Size(166, 28);
            buttonResetThreshold.TabIndex = 5;
            buttonResetThreshold.Text = "Reset threshold";
            buttonResetThreshold.UseVisualStyleBackColor = false;
            buttonResetThreshold.Click += resetThreshold;
            // 
            // buttonTopTen
            // 
            buttonTopTen.BackColor = Color.LightSlateGray;
            buttonTopTen.Font = new Font(Font.FontFamily, 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonTopTen.ForeColor = Color.White;
            buttonTopTen.Location = new Point(15, 266);
            buttonTopTen.Name = "buttonTopTen";
            buttonTopTen.Size = new Size(166, 28);
            buttonTopTen.TabIndex = 4;
            buttonTopTen.Text = "Max / Min 10";
            buttonTopTen.UseVisualStyleBackColor = false;
            buttonTopTen.Click += getSelectList;
            // 
            // groupHeader
            // 
            groupHeader.Controls.Add(radioFileName);
            groupHeader.ForeColor = Color.White;
            groupHeader.Location = new Point(14, 70);
            groupHeader.Name = "groupHeader";
            groupHeader.Size = new Size(166, 51);
            groupHeader.TabIndex = 1;
            groupHeader.TabStop = false;
            groupHeader.Text = "Header";
            // 
            // radioFileName
            // 
            radioFileName.AutoSize = true;
            radioFileName.Location = new Point(7, 20);
            radioFileName.Name = "radioFileName";
            radioFileName.Size = new Size(55, 22);
            radioFileName.TabIndex = 0;
            radioFileName.TabStop = true;
            radioFileName.Text = "File";
            radioFileName.UseVisualStyleBackColor = true;
            radioFileName.CheckedChanged += FFT_KeypressUI;
            // 
            // groupDataType
            // 
            groupDataType.Controls.Add(radioCooked);
            groupDataType.Controls.Add(radioRaw);
            groupDataType.ForeColor = Color.White;
            groupDataType.Location = new Point(14, 20);
            groupDataType.Name = "groupDataType";
            groupDataType.Size = new Size(166, 51);
            groupDataType.TabIndex = 0;
            groupDataType.TabStop = false;
            groupDataType.Text = "Data";
            // 
            // radioCooked
            // 
            radioCooked.AutoSize = true;
            radioCooked.Location = new Point(94, 20);
            radioCooked.Name = "radioCooked";
            radioCooked.Size = new Size(61, 22);
            radioCooked.TabIndex = 1;
            radioCooked.TabStop = true;
            radioCooked.Text = "Cooked";
            radioCooked.UseVisualStyleBackColor = true;
            radioCooked.CheckedChanged += KeypressUIorBands;
            // 
            // radioRaw
            // 
            radioRaw.AutoSize = true;
            radioRaw.Location = new Point(7, 20);
            radioRaw.Name = "radioRaw";
            radioRaw.Size = new Size(60, 22);
            radioRaw.TabIndex = 0;
            radioRaw.TabStop = true;
            radioRaw.Text = "Raw";
            radioRaw.UseVisualStyleBackColor = true;
            // 
            // ProtocolEditorForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1207, 690);
            Controls.Add(splitMain);
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "ProtocolEditorForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FFT Protocol Editor";
            Load += formLoad;
            splitMain.Panel1.ResumeLayout(false);
            splitMain.Panel2.ResumeLayout(false);
            splitMain.Panel2.PerformLayout();
            ((ISupportInitialize) splitMain).EndInit();
            splitMain.ResumeLayout(false);
            splitGrids.Panel1.ResumeLayout(false);
            splitGrids.Panel2.ResumeLayout(false);
            ((ISupportInitialize) splitGrids).EndInit();
            splitGrids.ResumeLayout(false);
            ((ISupportInitialize) gridBands).EndInit();
            splitSelection.Panel1.ResumeLayout(false);
            splitSelection.Panel2.ResumeLayout(false);
            ((ISupportInitialize) splitSelection).EndInit();
            splitSelection.ResumeLayout(false);
            ((ISupportInitialize) gridSelection).EndInit();
            groupThreshold.ResumeLayout(false);
            ((ISupportInitialize) numericMax).EndInit();
            ((ISupportInitialize) numericMin).EndInit();
            groupView.ResumeLayout(false);
            groupView.PerformLayout();
            groupHeader.ResumeLayout(false);
            groupHeader.PerformLayout();
            groupDataType.ResumeLayout(false);
            groupDataType.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Designer
    }
}
