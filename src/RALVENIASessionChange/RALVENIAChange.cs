/*
 * Loads two parallel result tables, "now" and "last", from a database through Subsystem.SqlLib. It
 * shows either one of them or a per-cell comparison of the two in a grid, and colors that grid
 * against two tolerance controls. Most radio buttons, the check box and the list selection call
 * M200_GRIDSHOW, which runs SQL_CMD to refill the shared ChangeTitration_Now and
 * ChangeTitration_Last fields, updates the title, picks the grid source, restyles the grid and
 * reapplies gridThreshold. Rows come either from pass/fail lot queries or from per-session queries
 * merged by SESSION_SELECT, using names gathered by ES2000_SESSION or M4_SESSION from the list box
 * that tool_Tab fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace RALVENIASessionChange
{
    public partial class RALVENIAChange : Form
    {
        Subsystem.SqlLib sqlLib = new Subsystem.SqlLib();
        /// <summary>
        /// Shared state: SQL_CMD replaces both tables, and PERCENT_POSITION pairs their rows by the
        /// value in column 0.
        /// </summary>
        DataTable ChangeTitration_Now= new DataTable();
        DataTable ChangeTitration_Last = new DataTable();            
        Subsystem.LprLib lib= new Subsystem.LprLib();
        public RALVENIAChange()
        {
            InitializeComponent();
            this.rd_Session.Checked = true;
            this.rd_BIN1.Checked = true;
            this.rd_NumberDifference.Checked = true;           
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            // Fills the session list with the server query before the user picks anything.
            tool_Tab(wt_str.MSATT);
            // Coloring waits for Shown so it runs on whatever the grid holds once the window first
            // appears.
            this.Shown += delegate { gridThreshold(ExData_gridView1); };
        }
        private void SQL_CMD(string str_do, string str_Table)
        {
            // Clear only empties the current tables; each branch below swaps in new table objects.
            // If no mode radio is checked, both stay empty.
            ChangeTitration_Now.Clear();
            ChangeTitration_Last.Clear();
            if (this.chbox_CHECKDATA.Checked)
            {
                // Check-data mode forces the lot radio and locks the session controls, so the pass
                // and fail lot queries become the "now" and "last" tables.
                this.rd_LOT.Checked=true;
                this.lstbox_Session.Enabled = false;
                this.groupBox1.Enabled = false;
                //傳回同質現場的結果
                ChangeTitration_Now = sqlLib.GetDataSet(wt_str.Query_table,
                wt_str.SELECT + str_do + wt_str.FROM + str_Table + wt_str.WHERE_LOT_PASS_STATUS);
                ChangeTitration_Last = sqlLib.GetDataSet(wt_str.Query_table,
                wt_str.SELECT + str_do + wt_str.FROM + str_Table + wt_str.WHERE_LOT_FAIL_STATUS);

                // With no pass rows, the box is unchecked and the pipeline reruns in the other
                // branch. When that inner call returns, the outer M200_GRIDSHOW carries on with
                // the refilled tables.
                if (ChangeTitration_Now.Rows.Count == 0)
                {
                    this.chbox_CHECKDATA.Checked = false;
                    MessageBox.Show(wt_str.CHECKDATAINSUFFICIENTDATA);
                    M200_GRIDSHOW();
                }
            }
            else
            {
                this.lstbox_Session.Enabled = true;
                this.groupBox1.Enabled = true;
                // These three ifs are independent, so if more than one radio were checked, the
                // last match would win. The "last" table queries the same columns with LAST_TAG
                // appended, and the session names are collected again for it.
                if (this.rd_Session.Checked)
                {
                    ChangeTitration_Now =
                        SESSION_SELECT(ES2000_SESSION(), str_do);
                    ChangeTitration_Last =
                    SESSION_SELECT(ES2000_SESSION(), str_do + wt_str.LAST_TAG);
                }
                if (this.rd_M4.Checked)
                {
                    ChangeTitration_Now = 
                        SESSION_SELECT(M4_SESSION(), str_do);
                    ChangeTitration_Last = 
                    SESSION_SELECT(M4_SESSION(), str_do + wt_str.LAST_TAG);
                }
                if (this.rd_LOT.Checked)
                {
                     // Lot mode does not use a session, so the list is disabled even outside
                     // check-data mode.
                     this.lstbox_Session.Enabled = false;                       
                     ChangeTitration_Now = sqlLib.GetDataSet(wt_str.Query_table,
                     wt_str.SELECT + str_do + wt_str.FROM + str_Table + wt_str.WHERE_LOT_PASS_STATUS);
                     ChangeTitration_Last = sqlLib.GetDataSet(wt_str.Query_table,
                     wt_str.SELECT + str_do + wt_str.FROM + str_Table + wt_str.WHERE_LOT_FAIL_STATUS);
                }   
            }
        }
        private void tool_Tab(string column_name)
        {
            System.Data.DataTable sessionData = new DataTable();
            // Any value other than the two constants leaves the list box unchanged.
            if (column_name == wt_str.MSATT)//檢查伺服器
            {                  
                sessionData = sqlLib.GetDataSet(wt_str.Query_table, wt_str.SELECT_LOT_ORDER4_5_LINE_FROM_LOT_EVENT_LOT_GROUP);
                // DisplayMember and ValueMember are set before DataSource, so the new binding
                // reads the SESSION_STRING column straight away.
                lstbox_Session.DisplayMember = wt_str.SESSION_STRING;
                lstbox_Session.ValueMember = wt_str.SESSION_STRING;
                lstbox_Session.DataSource = sessionData;
                lb_Session.Text = wt_str.SERVERS_NAME;
            }
            if (column_name == wt_str.M4)//檢查M4
            {
                sessionData = sqlLib.GetDataSet(wt_str.Query_table, wt_str.SELECT_FROM_DATA_RECORD_EQP_GROUP_WHERE_EQUIPMENT_GROUP_LIKE_T);
                lstbox_Session.DisplayMember = wt_str.SESSION_STRING;
                lstbox_Session.ValueMember = wt_str.SESSION_STRING;
                lstbox_Session.DataSource = sessionData;
                lb_Session.Text = wt_str.M4;
            }
        }
        private System.Data.DataTable PERCENT_POSITION()
        {
            // Copy keeps the schema and the column-0 keys. Every other cell is then overwritten,
            // except in the case noted at the bottom of the loop.
            System.Data.DataTable dtg = ChangeTitration_Now.Copy();//建立一個與來源dataset一致的Table
            for (int i = 1; i < ChangeTitration_Now.Columns.Count; i++)
            {
                for (int j = 0; j < ChangeTitration_Now.Rows.Count; j++)
                {
                    // Linear search for the first "last" row whose key boxes equal this row's key.
                    // Equals compares values, not references.
                    DataRow lastRow = ChangeTitration_Last.AsEnumerable().FirstOrDefault(r => Equals(r[0], ChangeTitration_Now.Rows[j][0]));
                    if (lastRow == null)
                    {
                        // A key missing from the "last" table yields an empty cell instead of a
                        // number.
                        dtg.Rows[j][i] = DBNull.Value;
                        continue;
                    }
                    double lastValue = Convert.ToDouble(lastRow[i]);
                    double nowValue = Convert.ToDouble(ChangeTitration_Now.Rows[j][i]);
                    // Example with last 12 and now 10: percent gives 2/10*100 = 20, the next mode
                    // gives 2/11*100 ≈ 18.18, and difference gives 2. A zero divisor follows
                    // double rules and yields infinity or NaN. If no mode is checked, the cell
                    // keeps its copied "now" value.
                    if (rd_Percent.Checked == true)
                    {
                        dtg.Rows[j][i] = (lastValue - nowValue) / Math.Abs(nowValue) * 100;
                    }
                    if (rd_Thousand.Checked == true)
                    {
                        dtg.Rows[j][i] = (Math.Abs(lastValue - nowValue) / ((lastValue + nowValue) / 2)) * 100;
                    }
                    if (rd_NumberDifference.Checked == true)
                    {
                        dtg.Rows[j][i] = lastValue - nowValue;
                    }
                }
            }
            return dtg;
        }
        private void M200_GRIDSHOW()
        {
            // Each BIN radio both reloads data and retitles the form. If none is checked, the
            // tables keep their previous contents.
            if (rd_BIN1.Checked)
            {
                SQL_CMD(wt_str.BIN_1_, wt_str.BIN_1_LOT_ORDER);
                 Select_Product_BlockPosition(rd_BIN1.Text);
            }
            if (rd_BIN5.Checked)
            {
                SQL_CMD(wt_str.BIN_5_, wt_str.BIN_5_LOT_ORDER);
                 Select_Product_BlockPosition(rd_BIN5.Text);
            }
            if (rd_BIN9.Checked)
            {
                SQL_CMD(wt_str.BIN_9_, wt_str.BIN_9_LOT_ORDER);
                 Select_Product_BlockPosition(rd_BIN9.Text);
            }
            // With neither raw-view radio checked, the grid shows the computed comparison.
            // Otherwise it shows the "now" or the "last" table unchanged.
            if (this.rd_PERCENT_POSITION.Checked == false && this.rd_TITRATIONNO_.Checked == false)
            {
                ExData_gridView1.DataSource = PERCENT_POSITION();
            }
            if (this.rd_TITRATIONNO_.Checked == true)
            {
                ExData_gridView1.DataSource = ChangeTitration_Now;
            }
            if (this.rd_PERCENT_POSITION.Checked == true)
            {
                ExData_gridView1.DataSource = ChangeTitration_Last;
            }
            //GridView表格樣式
            ExData_gridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            ExData_gridView1.RowsDefaultCellStyle.BackColor = Color.White;
            ExData_gridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            ExData_gridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ExData_gridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            ExData_gridView1.DefaultCellStyle.Format = wt_str.X_2;
            ExData_gridView1.RowHeadersVisible = false;
            ExData_gridView1.ReadOnly = true;  //表格不可編輯
            ExData_gridView1.DefaultCellStyle.SelectionBackColor = Color.White;
            ExData_gridView1.DefaultCellStyle.SelectionForeColor = Color.Black;  //被選中單元格顏色        
            ExData_gridView1.EnableHeadersVisualStyles = false;
            ExData_gridView1.AllowUserToResizeColumns = false; // 手動不許調整列寬
            ExData_gridView1.AllowUserToResizeRows = false; // 手動不許調整行高
            ExData_gridView1.AllowUserToAddRows = false; // 不生成空行
            ExData_gridView1.Dock = DockStyle.Fill;
            // The data source has just changed, so the threshold colors must be applied again.
            gridThreshold(ExData_gridView1);
        }
        private void Select_Product_BlockPosition(string str_Data)
        {
            // Two scalars from the same tag prefix with different suffixes build the window title.
            // If either one equals XX, groupBox2 is disabled.
            string TAG = sqlLib.ExecuteScalar(wt_str.System_Group, wt_str.WHERE_TAG + str_Data + wt_str.LIMIT_98);
            string EQUIPMENT_GROUP = sqlLib.ExecuteScalar(wt_str.System_Group, wt_str.WHERE_TAG + str_Data + wt_str.LIMIT_108);                    
            this.Text = wt_str.CHANGE_MATRIX + TAG + wt_str.NOW_SESSION + EQUIPMENT_GROUP + wt_str.LAST_SESSION_SUM;
            if (TAG == wt_str.XX || EQUIPMENT_GROUP == wt_str.XX)
            {
                groupBox2.Enabled = false;
            }
            else
            {
                groupBox2.Enabled = true;
            }
        }
        private List<string> ES2000_SESSION()
        {
            string SESSION = Convert.ToString(lstbox_Session.SelectedValue);
            List<string> session_A_Array = new List<string>();
            // Only the first row is read, starting at column 2. Null cells turn into empty strings
            // and are skipped, so the list can be empty and SESSION_SELECT then returns an empty
            // table.
            DataTable s = sqlLib.GetDataSet(wt_str.Query_table, wt_str.SELET_SESSION + SESSION + wt_str.LIMIT_20);
            for (int t = 2; t < s.Columns.Count && s.Rows.Count > 0; t++)
            {
                if (s.Rows[0][t].ToString() != "")
                {
                    session_A_Array.Add(s.Rows[0][t].ToString());
                }
            }
            lb_PD_Session.Text = wt_str.SERVERS_NAME + SESSION;
            // Echoes the collected names, comma-joined, for the user to see.
            txt_Session.Text = string.Join(wt_str.COMMA, session_A_Array.ToArray());
            return session_A_Array;
        }
        private List<string> M4_SESSION()
        {
            string SESSION = Convert.ToString(lstbox_Session.SelectedValue);
            List<string> session_A_Array = new List<string>();
            // Same collection as ES2000_SESSION, but with a different query and label prefix.
            DataTable s = sqlLib.GetDataSet(wt_str.Query_table, wt_str.SELECT_1_FROM_DATA_RECORD_EQP_GROUP_WHERE + SESSION + wt_str.LIMIT_20);
            for (int t = 2; t < s.Columns.Count && s.Rows.Count > 0; t++)
            {
                if (s.Rows[0][t].ToString() != "")
                {
                    session_A_Array.Add(s.Rows[0][t].ToString());
                }
            }
            lb_PD_Session.Text = wt_str.SESSION + SESSION;
            txt_Session.Text = string.Join(wt_str.COMMA, session_A_Array.ToArray());
            return session_A_Array;
        }
        private DataTable SESSION_SELECT(List<string> SESSION_COMBINE, string WHERE_COLUME)
        {
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            for (int i = 0; i < SESSION_COMBINE.Count; i++)
            {
                // Splits off the last character and puts LINE between it and the trimmed rest; for
                // example "AB 3" becomes "AB" + LINE + "3". An empty name would make Substring
                // throw, but both collectors skip empty names.
                string subStr = SESSION_COMBINE[i].Substring(0, SESSION_COMBINE[i].Length - 1).Trim();
                subStr = subStr + wt_str.LINE + SESSION_COMBINE[i].Substring(SESSION_COMBINE[i].Length - 1, 1);
                dt2 = sqlLib.GetDataSet(wt_str.Query_table, wt_str.SELECT + WHERE_COLUME + wt_str.EVENT_END_TIME_LIKE + subStr + wt_str.HOST_LIKE + subStr + wt_str.ORDER_BY_COLUMN_NAME_TIME_DATA_DESC);
                // Merge copies dt2's rows into dt, so clearing dt2 afterwards does not affect what
                // was merged.
                dt.Merge(dt2);
                dt2.Clear();
            }
            // The merged rows from all sessions go through lib.RemoveDuplicateRows, keyed on
            // COLUMN_NAME.
            lib.RemoveDuplicateRows(dt, wt_str.COLUMN_NAME);
            return dt;
        }
        private void rd_NumberDifference_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }
        private void rd_Percent_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }
        private void rd_Thousand_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }
        private void chbox_CHECKDATA_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }
        private void rd_BIN1_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }
        private void rd_BIN5_CheckedChanged(object sender, EventArgs e)
        {

            M200_GRIDSHOW();
        }
        private void rd_BIN9_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }
        private void btn_Save_Click(object sender, EventArgs e)
        {
            var dstyle = new List<string>();
            //形參dstyle集合赋值
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = wt_str.CSV_FILES_CSV___CSV_;
            dstyle.Clear();
            // Exports whatever table the grid currently shows, header first and then one
            // comma-joined line per row. Values are written as they are, without quoting.
            var source = (DataTable)ExData_gridView1.DataSource;
            string[] headers = source.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();
            var header = string.Join(wt_str.COMMA, headers);
            dstyle.Add(header);
            var values = from row in source.AsEnumerable()
                         select String.Join(wt_str.COMMA, row.ItemArray);
            dstyle.AddRange(values);
            // If the dialog is cancelled, nothing is written.
            if (s.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllLines(s.FileName, dstyle);
            }
        }
        private void rd_M4_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers make the same choice from rd_M4, so whichever radio changes, the list
            // follows rd_M4's current state.
            tool_Tab(rd_M4.Checked ? wt_str.M4 : wt_str.MSATT);
        }
        private void rd_ES2000_CheckedChanged(object sender, EventArgs e)
        {
            tool_Tab(rd_M4.Checked ? wt_str.M4 : wt_str.MSATT);
        }
        public void gridThreshold(DataGridView dataGridViewSources)
        {
            // Layout is suspended so the grid does not redraw for every cell while restyling.
            dataGridViewSources.SuspendLayout();

            //for循环遍历指定列
            for (int id = 1; id < dataGridViewSources.ColumnCount; id++)
            {
                //遍历所有行
                foreach (DataGridViewRow dataGridViewRow in dataGridViewSources.Rows)
                {
                    //判断值是否不为空值且为浮点数
                    dataGridViewRow.Cells[id].Style.BackColor = Color.White;
                    // Resetting to white first clears old highlights when a tolerance changes.
                    // Column 0, the key column, is never colored.
                    dataGridViewRow.Cells[id].Style.ForeColor = Color.Black;
                    decimal dataGridRowCell;
                    // Null and unparsable cells both become 0. For example, with a lower tolerance
                    // of 0, an empty cell turns blue.
                    decimal.TryParse(dataGridViewRow.Cells[id].Value != null ? dataGridViewRow.Cells[id].Value.ToString() : wt_str.Number_0, out dataGridRowCell);
                    //判断是否 >= 指定数值
                    if (dataGridRowCell >= nup_strTolerance.Value)
                    {
                        dataGridViewRow.Cells[id].Style.BackColor = Color.LightCoral;
                    }
                    //判断是否 <= 指定数值
                    if (dataGridRowCell <= nup_minusTolerance.Value)
                    {
                        // This check runs after the upper one, so a value meeting both bounds ends
                        // up blue. For example, with bounds 5 and -5, 7 turns coral, -6 turns blue
                        // and 0 stays white.
                        dataGridViewRow.Cells[id].Style.BackColor = Color.CornflowerBlue;
                    }
                }
            }
            dataGridViewSources.ResumeLayout();
        }

        private void nup_minusTolerance_ValueChanged(object sender, EventArgs e)
        {
            // Tolerance changes only recolor the grid; they do not query again.
            gridThreshold(ExData_gridView1);
        }

        private void nup_strTolerance_ValueChanged(object sender, EventArgs e)
        {
            gridThreshold(ExData_gridView1);
        }

        private void rd_TITRATIONNO__CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }

        private void rd_PERCENT_POSITION_CheckedChanged(object sender, EventArgs e)
        {
            M200_GRIDSHOW();
        }

        private void lstbox_Session_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new session selection reruns the whole load-and-display pipeline.
            M200_GRIDSHOW();
        }
    }
}
