/*
 * Windows Forms screen that loads filter-result tables through SqlLib into a main grid
 * (dataGridView1), shades cells that pass two thresholds, lets the user gather picked cells or top
 * values into a report grid (dataGridView2), and writes that report back as an export or as a
 * named protocol. Three radio groups drive every reload: Convex/Holt-W picks the "_Press" table
 * suffix, Flat/Start/T - 2 picks the BaselneFilter, StartFilter or T2Filter table, and the ADU
 * Type group picks what the list box holds and how the grid is filtered. RefreshSelection,
 * FillTableList, LoadFullGrid and FilterGrid re-read those radios on each change, share
 * tableSuffix, and end by re-running gridThreshold. The form title comes from topList, which must
 * be loaded before defaultTitle runs.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using Fenvetra;

namespace RALVENIA
{
/// <summary>
/// Description of JTFAselect.
/// </summary>
public class JTFAselect:Form
{
    /// <summary>
    /// Database helper used for every query and write; each call names the connection, mostly
    /// "DOMAIN".
    /// </summary>
    Subsystem.SqlLib sqlLib = new Subsystem.SqlLib();
    /// <summary>
    /// Title metadata read once in the constructor; defaultTitle reads its first row.
    /// </summary>
    DataTable topList = new DataTable();
    Subsystem.LprLib lprLib = new Subsystem.LprLib();
    /// <summary>
    /// Either "" or "_Press", appended to the filter table name; written by LoadFullGrid and
    /// FilterGrid.
    /// </summary>
    string tableSuffix;
    
    IContainer components;
    SplitContainer splitContainer1;
    SplitContainer splitContainer2;
    DataGridView dataGridView1;
    SplitContainer splitContainer3;
    DataGridView dataGridView2;
    GroupBox groupBoxTypes;
    GroupBox groupBoxKeyTypes;
    ListBox listBoxDataTables;
    GroupBox groupBoxColumnSource;
    RadioButton radioButtonTest;
    RadioButton radioButtonCadev;
    RadioButton radioButtonSbm;
    Button btnClose;
    Button buttonClear;
    Button buttonResetThreshold;
    Button buttonLoadData;
    NumericUpDown numUpThresholdNegative;
    NumericUpDown numUpThresholdPositive;
    RadioButton radioButtonLaminarP;
    RadioButton radioButtonLaminarF;
    RadioButton radioButtonFlat;
    RadioButton radioButtonPressure;
    RadioButton radioButtonConvex;
    TextBox rtbXColumns;
    TextBox rtbXDATA;
    GroupBox groupBoxThresholds;
    Button buttonReSource;
    Button buttonCreateProtocol;
    RadioButton radioButtonSkipADU;
    Button buttonToBox;
    CheckBox cbChannel;
    public JTFAselect()
	{
		//
		// The InitializeComponent() call is required for Windows Forms designer support.
		//
		InitializeComponent();
		
		// Must run before any radio button is checked below, because those handlers reach
		// defaultTitle, which indexes topList.Rows[0].
		LoadDataTable();
		
        splitContainer2.FixedPanel = FixedPanel.Panel1;
        splitContainer1.FixedPanel = FixedPanel.Panel1;
		// Each assignment raises the CheckedChanged handler wired in InitializeComponent, so the
		// list and grids can reload several times here before the explicit calls below settle on
		// Convex, Flat and SBM.
		radioButtonConvex.Checked = true;
		radioButtonFlat.Checked = true;
		radioButtonCadev.Checked = true;
		radioButtonSbm.Checked = true;
		FillTableList();
		LoadFullGrid();
		
		defaultTitle();
		
	}
	
	/// <summary>
	/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b becomes
	/// a''b; null stays null.
	/// </summary>
	static string SqlText(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}
	
	//Get data tables to fill list
	void FillTableList(){
		// Fills the side list for the chosen ADU type: CADEV lists ports flagged VisibilityFlats,
		// Front lists ports flagged VisibilityPressure, No ADU lists saved protocol names, and SBM
		// hides the list and both text boxes.
		DataTable dtTable = new DataTable();
		
		if(radioButtonCadev.Checked){
			
			listBoxDataTables.Visible=true;
			rtbXColumns.Visible=true;
			rtbXDATA.Visible=true;
			dtTable = sqlLib.GetDataSet("DOMAIN","SELECT * FROM LU_JTFAPORTS where VisibilityFlats = 1 ORDER BY VisibilityFlats ASC");
			listBoxDataTables.DisplayMember="Port_Name";
			listBoxDataTables.ValueMember="Port_Name";
			listBoxDataTables.DataSource=dtTable;
		}
		
		if(radioButtonTest.Checked){
			listBoxDataTables.Visible=true;
			rtbXColumns.Visible=true;
			rtbXDATA.Visible=true;
			dtTable = sqlLib.GetDataSet("DOMAIN","SELECT * FROM LU_JTFAPORTS where VisibilityPressure = 1 ORDER BY VisibilityFlats ASC");
			listBoxDataTables.DisplayMember="Port_Name";
			listBoxDataTables.ValueMember="Port_Name";
			listBoxDataTables.DataSource=dtTable;
		}	
		
		if(radioButtonSkipADU.Checked){
			listBoxDataTables.DataBindings.Clear();
			listBoxDataTables.Visible=true;
			rtbXColumns.Visible=false;
			rtbXDATA.Visible=false;
			// The protocol name is aliased to Port_Name so the same DisplayMember and ValueMember
			// work for every branch.
			dtTable = sqlLib.GetDataSet("DOMAIN","SELECT DISTINCT TestMethod AS Port_Name FROM OB_RALVENIA_MM_OUTDATA_PROTOCOL");
			listBoxDataTables.DisplayMember="Port_Name";
			listBoxDataTables.ValueMember="Port_Name";
			listBoxDataTables.DataSource=dtTable;
		}
		
		if(radioButtonSbm.Checked){
			listBoxDataTables.Visible=false;
			rtbXColumns.Visible=false;
			rtbXDATA.Visible=false;
		}
		// Rebinding the list can change its selection and so reach FilterGrid; the recolour here
		// covers the case where it does not.
		gridThreshold();
	}
	
	// Full filter table in the main grid
	void LoadFullGrid(){
		// Setting dataGridView2.ColumnCount to 4 trims away the Delete column added last time, so
		// the report grid keeps exactly five columns however often this runs.
		BuildReportColumns();
		dataGridView1.SuspendLayout();
		
		// If neither metric radio is checked, tableSuffix keeps its previous value.
		if(radioButtonPressure.Checked){
			tableSuffix = "_Press";
		}
		else if(radioButtonConvex.Checked){
			tableSuffix = "";
		}
		
		// Table name is base plus suffix, e.g. Start with Holt-W gives StartFilter_Press.
		if(radioButtonFlat.Checked){
			dataGridView1.DataSource =sqlLib.GetDataSet("DOMAIN","SELECT * FROM BaselneFilter"+tableSuffix+" ");
		}
		if(radioButtonLaminarF.Checked){
			dataGridView1.DataSource =sqlLib.GetDataSet("DOMAIN","SELECT * FROM StartFilter"+tableSuffix+" ");
		}
		if(radioButtonLaminarP.Checked){
			dataGridView1.DataSource =sqlLib.GetDataSet("DOMAIN","SELECT * FROM T2Filter"+tableSuffix+" ");
		}
		
		dataGridView1.Columns[0].HeaderText = "Source";
		dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
		dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.LightBlue;
		dataGridView1.EnableHeadersVisualStyles = false;
		// Columns 1 to 8 get two-decimal display, so the loaded table needs at least nine columns.
		for (int col = 1; col <= 8; col++)
		{
			dataGridView1.Columns[col].DefaultCellStyle.Format = "F2";
		}
		dataGridView1.Show();
		dataGridView1.ResumeLayout();
		gridThreshold();
	}
	
	// Colour the cells beyond the thresholds
	public void gridThreshold()
	{
		// Every data cell is first reset to white on black, so cells that fall back inside the
		// thresholds lose old shading; column 0 holds the source id and is skipped. With
		// thresholds 1.7 and -1.7, a value of 2.0 turns LightCoral, -1.8 turns CornflowerBlue and
		// 0.5 stays white.
		dataGridView1.SuspendLayout();
		for (int col = 1; col < dataGridView1.ColumnCount; col++)
		{
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				row.Cells[col].Style.BackColor = Color.White;
				row.Cells[col].Style.ForeColor = Color.Black;
				// Null database values are left unshaded instead of being converted.
				if (row.Cells[col].Value is DBNull)
					continue;
				if (Convert.ToDecimal(row.Cells[col].Value) >= numUpThresholdPositive.Value)
				{
					row.Cells[col].Style.BackColor = Color.LightCoral;
				}
				// Checked after the positive test, so if both thresholds are 0, a cell holding 0
				// ends up blue.
				if (Convert.ToDecimal(row.Cells[col].Value) <= numUpThresholdNegative.Value)
				{
					row.Cells[col].Style.BackColor = Color.CornflowerBlue;
				}
			}
		}
		dataGridView1.ResumeLayout();
	}
	
	/// <summary>
	/// Defines the report grid layout that DataGridView1CellContentClick, ButtonLoadDataClick and
	/// the export buttons rely on: 0 type label, 1 tracking id, 2 value, 3 unit, 4 Delete button.
	/// </summary>
	void BuildReportColumns()
    {
		// COLUMN Customization
		// dataGridView2 Build
		this.dataGridView2.ColumnCount = 4;
		this.dataGridView2.Columns[0].Name = "EQUIPT_ID";
        this.dataGridView2.Columns[1].Name = "EQUIPT ID";
        this.dataGridView2.Columns[2].Name = "Output Value";
        this.dataGridView2.Columns[3].Name = "Unit";
        
        dataGridView2.Columns[0].Width = 40;
        dataGridView2.Columns[1].Width = 80;
        dataGridView2.Columns[2].Width = 50;
        dataGridView2.Columns[3].Width = 60;
        dataGridView2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridView2.Columns[2].DefaultCellStyle.Format = "F2";
        dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.MediumAquamarine;
        
		dataGridView2.EnableHeadersVisualStyles = false; // Allow for Custom Background color for Header

		// Add Button to Grid
		DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
        buttonColumn.Name = "Delete";
        buttonColumn.HeaderText = "Delete";
        buttonColumn.Width = 50;
        buttonColumn.ReadOnly = false;
        buttonColumn.FillWeight = 10;  
        buttonColumn.Text = "Delete";
        buttonColumn.UseColumnTextForButtonValue = true;
        buttonColumn.DefaultCellStyle.BackColor = Color.Crimson;
        buttonColumn.DefaultCellStyle.ForeColor = Color.Red;
		
		dataGridView2.Columns.Add(buttonColumn);
        // The Delete column is the fifth column, index 4, and takes up the leftover width.
        dataGridView2.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; // Fill will send last column to border
		
		dataGridView2.Show(); // Force Back Color and Layout
    }
	
	//Get spots from the selected port, match in lu naming convention
	List<string> GetSources()
	{
		// Looks up the location names of the selected port from the first matching LU_TYPE row,
		// reading every column from index 2 onward; an empty result has no first row to read, so a
		// matching row is expected.
		string source = listBoxDataTables.GetItemText(listBoxDataTables.SelectedItem);
		List<string> dataList = new List<string>();
		
		DataTable data = sqlLib.GetDataSet("DOMAIN","SELECT * FROM LU_TYPE WHERE SOURCE LIKE '"+SqlText(source)+"'");
		int f = 2;
		while (f < data.Columns.Count)
        {
			// Blank cells are skipped; four long names are shortened to their short form, e.g.
			// Temp Sink Room becomes Temp Sink R, and any other name is kept untrimmed.
			if(data.Rows[0][f].ToString() != ""){
				if(data.Rows[0][f].ToString().Trim()=="Temp Sink Room"){
					dataList.Add("Temp Sink R");
				}
				else if(data.Rows[0][f].ToString().Trim()=="TBSink Sink Room"){
					dataList.Add("TBSink Sink R");
				}
				else if(data.Rows[0][f].ToString().Trim()=="Inlet Sink Room"){
					dataList.Add("Inlet Sink R");
				}
				else if(data.Rows[0][f].ToString().Trim()=="Temp Sink Furnace"){
					dataList.Add("Temp Sink F");
				}
				else{
				dataList.Add(data.Rows[0][f].ToString());
				}
				
			}
			f=f+1;
		}
		rtbXDATA.Text="Locations " +source;
		// Shows the names comma-joined, e.g. A1,Temp Sink R.
		rtbXColumns.Text = String.Join(",",dataList.ToArray());
		return dataList;
		
	}
	
	/// <summary>
	/// Same lookup as GetSources but against LU_TYPE_PRESS, used when Front is selected.
	/// </summary>
	List<string> GetPressureSources()
	{
		string source = listBoxDataTables.GetItemText(listBoxDataTables.SelectedItem);
		List<string> dataList = new List<string>();
		
		DataTable data = sqlLib.GetDataSet("DOMAIN","SELECT * FROM LU_TYPE_PRESS WHERE SOURCE LIKE '"+SqlText(source)+"'");
		int f = 2;
		while (f < data.Columns.Count)
        {
			if(data.Rows[0][f].ToString() != ""){
				if(data.Rows[0][f].ToString().Trim()=="Temp Sink Room"){
					dataList.Add("Temp Sink R");
				}
				else if(data.Rows[0][f].ToString().Trim()=="TBSink Sink Room"){
					dataList.Add("TBSink Sink R");
				}
				else if(data.Rows[0][f].ToString().Trim()=="Inlet Sink Room"){
					dataList.Add("Inlet Sink R");
				}
				else if(data.Rows[0][f].ToString().Trim()=="Temp Sink Furnace"){
					dataList.Add("Temp Sink F");
				}
				else{
				dataList.Add(data.Rows[0][f].ToString());
				}
				
			}
			f=f+1;
		}
		rtbXDATA.Text="Location #:  " +source;
		rtbXColumns.Text = String.Join(",",dataList.ToArray());
		return dataList;
	}
	
    /// <summary>
    /// Queries the given table once per source and merges all rows into one table, then optionally
    /// keeps only rows linking two of the sources.
    /// </summary>
    DataTable tablesPick(List<string>sources, string table)
	{
		DataTable mergeData = new DataTable();
		DataTable newData = new DataTable();
        for (int i = 0;i<sources.Count;i++){
            // Splits off the last character with a hyphen to form the tracking id: "Temp Sink R"
            // gives "Temp Sink-R" and "A1" gives "A-1".
            string trackingId = sources[i].Substring(0, sources[i].Length - 1).Trim();
            trackingId = trackingId + "-" + sources[i].Substring(sources[i].Length-1,1);
            newData = sqlLib.GetDataSet("DOMAIN","SELECT * FROM  "+table+"  WHERE EQUIP_TRKNG_NUM_ID = '"+SqlText(trackingId)+"' OR EQUIP_TRKNG_NUM_ID = '"+SqlText(trackingId)+"'");
            mergeData.Merge(newData);
            // Merge has already added the rows to mergeData, so clearing newData does not affect
            // the result.
            newData.Clear();
        }
        
        // Keep only rows where both furnace and room are among the sources
        if (cbChannel.Checked && !radioButtonFlat.Checked)
        {
            int i = 0;
            for (int x = 0; x < mergeData.Rows.Count; x++)
            {
                string[] furnace_room = mergeData.Rows[x][0].ToString().Split('-');
                string furnace = furnace_room[0].Replace("-", string.Empty);
                string room = furnace_room[1].Replace("-", string.Empty);
                Boolean finderF = false;
                Boolean finderR = false;

                foreach (string s in sources)
                {
                    if (furnace == s)
                        finderF = true;
                    if (room == s)
                        finderR = true;
                    if (finderF & finderR)
                        break;
                }
                if (finderF & finderR)
                {
                    i++;
                }
                else
                {
                    mergeData.Rows[x].Delete();   
                }
            }
        }
        
		// Without the source filter, the merged table goes to lprLib.RemoveDuplicateRows keyed on
		// EQUIP_TRKNG_NUM_ID.
		if (!cbChannel.Checked)
            lprLib.RemoveDuplicateRows(mergeData,"EQUIP_TRKNG_NUM_ID");
        
        // Commits any pending row deletions from the source filter before the table is bound to
        // the grid.
        mergeData.AcceptChanges();
		return mergeData;
	}
	
	/// <summary>
	/// Resets the suffix here, unlike LoadFullGrid, so it is "" unless Holt-W is checked.
	/// </summary>
	void FilterGrid(){
		tableSuffix = "";
		if(radioButtonPressure.Checked){
			tableSuffix = "_Press";
		}
		
		// CADEV ports read LU_TYPE and Front ports read LU_TYPE_PRESS; with SBM selected none of
		// these branches runs and the grid keeps its current data.
		if(this.radioButtonFlat.Checked && radioButtonCadev.Checked)
		{
			dataGridView1.DataSource = tablesPick(GetSources(),"BaselneFilter"+tableSuffix);
		}
		else if(this.radioButtonFlat.Checked && radioButtonTest.Checked)
		{
			dataGridView1.DataSource = tablesPick(GetPressureSources(),"BaselneFilter"+tableSuffix);
		}
		if(this.radioButtonLaminarF.Checked && radioButtonCadev.Checked)
		{
			dataGridView1.DataSource = tablesPick(GetSources(),"StartFilter"+tableSuffix);
		}
		else if(this.radioButtonLaminarF.Checked && radioButtonTest.Checked)
		{
			dataGridView1.DataSource = tablesPick(GetPressureSources(),"StartFilter"+tableSuffix);
		}
		if(this.radioButtonLaminarP.Checked && radioButtonCadev.Checked)
		{
			dataGridView1.DataSource = tablesPick(GetSources(),"T2Filter"+tableSuffix);
		}
		else if(this.radioButtonLaminarP.Checked && radioButtonTest.Checked)
		{
			dataGridView1.DataSource = tablesPick(GetPressureSources(),"T2Filter"+tableSuffix);
		}
		if(radioButtonSkipADU.Checked)
		{
			LoadProtocolData();
		}
		gridThreshold();
	}
	
	/// <summary>
	/// Reads through the "TOP_LIST" connection; row 0 holds one title per hard source and metric.
	/// </summary>
	void LoadDataTable(){
		topList = sqlLib.GetDataSet("TOP_LIST","SELECT * FROM  LU_NAME WHERE SOURCE = 'TEST TAG'"); // location of top 10 meta data
	}
	
	/// <summary>
	/// The column name is the hard source label plus the suffix, e.g. T - 2 with Holt-W reads "T -
	/// 2_Press".
	/// </summary>
	void defaultTitle(){
		string suffix="";
		
		if(radioButtonPressure.Checked){
			suffix="_Press";
		}
		if(radioButtonFlat.Checked){
			this.Text = topList.Rows[0]["Flat"+suffix].ToString();
		}
		if(radioButtonLaminarF.Checked){
			this.Text = topList.Rows[0]["Start"+suffix].ToString();
		}
		if(radioButtonLaminarP.Checked){
			this.Text = topList.Rows[0]["T - 2"+suffix].ToString();
		}	
	
	}
	
	/// <summary>
	/// For each of the eight metric columns, adds every non-null value from the table twice, once
	/// from an ascending query and once from a descending one, as (tracking id, metric name as
	/// unit, value). The rows go to sqlLib.createTop10 with the target table, which is then read
	/// back as NEG_VALUE rows ascending followed by POS_VALUE rows descending.
	/// </summary>
	public DataTable maxTenMerge(string table, string sqlTable)
	{
		DataTable data = new DataTable();
        DataTable reDataTop10OutData = new DataTable();

        data.Columns.Add("EQUIPT ID", typeof(System.String));
        data.Columns.Add("Unit", typeof(System.String));
        data.Columns.Add("Output Value", typeof(System.Double));

        List<string> metrics = new List<string>();

        metrics.Add("REDATA - K");
        metrics.Add("REDATA - U");
        metrics.Add("REDATA - β");
        metrics.Add("REDATA - φ");
        metrics.Add("REDATA - χ");
        metrics.Add("REDATA - γ");
        metrics.Add("READAT - Z");
        metrics.Add("ADUDATA - E");

        for (int i = 0; i < metrics.Count; i++)
        {
            // Metric names contain spaces and Greek letters, so they are wrapped in double quotes
            // as SQL identifiers.
            reDataTop10OutData = sqlLib.GetDataSet("DOMAIN","SELECT DT_QSX,EQUIP_TRKNG_NUM_ID,\""+metrics[i]+"\" FROM "+table+" WHERE \""+metrics[i]+"\" IS NOT NULL ORDER BY \""+metrics[i]+"\" ASC");
            for (int x = 0; x < reDataTop10OutData.Rows.Count; x++)
            {
                string doorID = reDataTop10OutData.Rows[x]["EQUIP_TRKNG_NUM_ID"].ToString();
                string value = reDataTop10OutData.Rows[x][metrics[i]].ToString();

                data.Rows.Add(doorID,metrics[i], Convert.ToDouble(value));
            }
            reDataTop10OutData = sqlLib.GetDataSet("DOMAIN","SELECT DT_QSX,EQUIP_TRKNG_NUM_ID,\""+metrics[i]+"\" FROM "+table+" WHERE \""+metrics[i]+"\" IS NOT NULL ORDER BY \""+metrics[i]+"\" DESC");
            for (int x = 0; x < reDataTop10OutData.Rows.Count; x++)
            {
                string doorID = reDataTop10OutData.Rows[x]["EQUIP_TRKNG_NUM_ID"].ToString();
                string value = reDataTop10OutData.Rows[x][metrics[i]].ToString();
                data.Rows.Add(doorID, metrics[i], Convert.ToDouble(value));
            }
        }
        sqlLib.createTop10(data, "DOMAIN", sqlTable);
        reDataTop10OutData = sqlLib.GetDataSet("DOMAIN","SELECT * FROM "+sqlTable+" WHERE NEG_VALUE IS NOT NULL ORDER BY NEG_VALUE ASC");
        reDataTop10OutData.Merge(sqlLib.GetDataSet("DOMAIN","SELECT * FROM "+sqlTable+" WHERE POS_VALUE IS NOT NULL ORDER BY POS_VALUE DESC"));
        
        return reDataTop10OutData;

	}
	
	// Data of the selected protocol
	void LoadProtocolData()
	{
		// Shows the stored rows of every tracking id saved under the selected protocol for the
		// current hard source.
		string protocol = listBoxDataTables.GetItemText(listBoxDataTables.SelectedItem);
	    dataGridView1.SuspendLayout();
	    string table = "";
	    string type = "";
        
        if (radioButtonFlat.Checked)
        {
            table = "BaselneFilter";
            // These type labels match the EQUIPT_ID values written by ButtonCreateProtocolClick,
            // which the protocol query filters on.
            type = "Flat";
        }
        if (radioButtonLaminarF.Checked)
        {
            table = "StartFilter";
            type = "Start";
        }
        if (radioButtonLaminarP.Checked)
        {
            table = "T2Filter";
            type = "T - 2";
        }
        if (radioButtonPressure.Checked)
        {
            table = table+"_Press";
        }
		
	    DataTable sourceData = new DataTable();
	    DataTable data = new DataTable();
	    // If the protocol has no ids of this type, the grid is bound to an empty table.
	    foreach (string s in sqlLib.SingleColumnToList("DOMAIN", "SELECT DISTINCT EQUIP_TRKNG_NUM_ID FROM OB_RALVENIA_MM_OUTDATA_PROTOCOL WHERE TestMethod = '" + SqlText(protocol) + "' AND EQUIPT_ID = '" + SqlText(type) + "'", 0))
	    {
	        sourceData = sqlLib.GetDataSet("DOMAIN","SELECT * FROM "+table+" WHERE EQUIP_TRKNG_NUM_ID = '" + SqlText(s) + "'");
	        data.Merge(sourceData);
	        sourceData.Clear();
        }
	    
	    dataGridView1.DataSource = data;
	    dataGridView1.Show();
	    dataGridView1.ResumeLayout();
	}
	
	/// <summary>
	/// &amp;&amp; binds tighter than ||, but the ADU radios share one group, so with No ADU checked
	/// neither Front nor CADEV can be checked and FilterGrid is skipped; LoadProtocolData then runs
	/// directly.
	/// </summary>
	void RefreshSelection()
	{
		if (radioButtonTest.Checked || radioButtonCadev.Checked && !radioButtonSkipADU.Checked)
		{
			FilterGrid();
		}
		if (radioButtonSkipADU.Checked)
		{
			LoadProtocolData();
		}
		if (radioButtonSbm.Checked)
		{
			LoadFullGrid();
		}
		defaultTitle();
	}
	
	/// <summary>
	/// The source filter does not apply to Flat, so the box is cleared first; if it was checked
	/// this raises ChannelCheckChanged and filters once more.
	/// </summary>
	void RadioButtonFlatCheckedChanged(object sender, EventArgs e)
	{
		cbChannel.Checked = false;
		RefreshSelection();
	}
	
	void RadioButtonLaminarFCheckedChanged(object sender, EventArgs e)
	{
		RefreshSelection();
	}
	
	void RadioButtonLaminarPCheckedChanged(object sender, EventArgs e)
	{
		RefreshSelection();
	}
	
	void RadioButtonPressureCheckedChanged(object sender, EventArgs e)
	{
		RefreshSelection();
	}
	
	/// <summary>
	/// Fires both when Front is checked and when it is unchecked; the list refill can go on to
	/// trigger FilterGrid.
	/// </summary>
	void RadioButtonTestCheckedChanged(object sender, EventArgs e)
	{
		FillTableList();
	}
	
	void RadioButtonCadevCheckedChanged(object sender, EventArgs e)
	{
		FillTableList();
	}
	
	void RadioButtonSbmCheckedChanged(object sender, EventArgs e)
	{
		cbChannel.Checked = false;
		LoadFullGrid();
	}
	
	/// <summary>
	/// Recolours after the user sorts, so the shading follows the reordered values.
	/// </summary>
	void DataGridView1Sorted(object sender, EventArgs e)
	{
		gridThreshold();
	}
	
	void NumUpThresholdPositiveValueChanged(object sender, EventArgs e)
	{
		gridThreshold();
	}
	
	void NumUpThresholdNegativeValueChanged(object sender, EventArgs e)
	{
		gridThreshold();
	}
	
	// Send the clicked value to the report grid
	void DataGridView1CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		if (e.RowIndex != -1 && e.ColumnIndex > 0 && dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && !(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is DBNull))
		{
			string type = "Flat";
			if (radioButtonLaminarF.Checked)
			{
				type = "Start";
			}
			if (radioButtonLaminarP.Checked)
			{
				type = "T - 2";
			}
			string id = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
			decimal value = Math.Round(Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), 2);
			string header = dataGridView1.Columns[e.ColumnIndex].HeaderText;
			dataGridView2.Rows.Add(type, id, value, header);
		}
		gridThreshold();
	}
	
	// Delete button of the report grid
	void DataGridView2CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		// Only clicks on the Delete button column of a data row remove that row.
		if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
		{
			dataGridView2.Rows.RemoveAt(e.RowIndex);
		}
	}
	
	void ListBoxDataTablesSelectedIndexChanged(object sender, EventArgs e)
	{
		FilterGrid();
	}
	
	void RadioButtonConvexCheckedChanged(object sender, EventArgs e)
	{
	}
	
	void JTFAselectLoad(object sender, EventArgs e)
	{
		gridThreshold();
	}
	
	// Export the main grid to a file
	void ButtonReSourceClick(object sender, EventArgs e)
	{
		List<string> selectedRows = new List<string>();
		SaveFileDialog sfd = new SaveFileDialog();
		sfd.Filter = "(*.rtf)|*.rtf |All Files (*.*)|*.*";
		
		selectedRows.Clear();
		DataTable data = (DataTable)dataGridView1.DataSource;
		string[] columnNames = data.Columns
		.Cast<DataColumn>()
		.Select(column => column.ColumnName)
		.ToArray();
		string header = string.Join(",", columnNames);
		selectedRows.Add(header);
		var lines = data.AsEnumerable()
		.Select(row => string.Join(",", row.ItemArray));
		selectedRows.AddRange(lines);
		
		if (sfd.ShowDialog() == DialogResult.OK)
		{
			System.IO.File.WriteAllLines(sfd.FileName, selectedRows);
		}
	}
	
	// Clear Rows Button
	void ButtonClearClick(object sender, EventArgs e)
	{
		dataGridView2.Rows.Clear();
		dataGridView2.Refresh();
	}
	
	/// <summary>
	/// Each assignment raises ValueChanged, so the grid is recoloured after each one.
	/// </summary>
	void LoadVisibleThresholdMax(object sender, EventArgs e)
	{
		numUpThresholdPositive.Value = 1.7m;
		numUpThresholdNegative.Value = -1.7m;
	}
	
	// Store the main grid and fill the report grid with the top values
	void ButtonLoadDataClick(object sender, EventArgs e)
	{
		// Copies the main grid into a new table keyed by header text, so header texts must be
		// unique for Columns.Add to succeed; the copy goes to sqlLib.InsertRALVENIA_TBSource.
		DataTable gridData = new DataTable();
		DataTable reDataTopOutData;
		string type;
		foreach (DataGridViewColumn column in dataGridView1.Columns)
		{
			gridData.Columns.Add(column.HeaderText);
		}
		foreach (DataGridViewRow rw in dataGridView1.Rows)
		{
			DataRow newRow = gridData.NewRow();
			foreach (DataGridViewCell cell in rw.Cells)
			{
				newRow[cell.ColumnIndex] = cell.Value;
			}
			gridData.Rows.Add(newRow);
		}
		sqlLib.InsertRALVENIA_TBSource("DOMAIN", gridData);
		
		reDataTopOutData = new DataTable();
		type = "";
		if (radioButtonFlat.Checked)
		{
			string suffix = "";
			if (radioButtonPressure.Checked)
			{
				suffix = "_Press";
			}
			// Only Flat uses the Holt-W suffix; Start and T - 2 both read
			// OB_RALVENIA_MM_OUTDATA_FILTERED.
			reDataTopOutData = maxTenMerge("BaselneFilter" + suffix, "TOP10_FLAT");
			type = "Flat";
		}
		if (radioButtonLaminarF.Checked)
		{
			reDataTopOutData = maxTenMerge("OB_RALVENIA_MM_OUTDATA_FILTERED", "TOP10_START");
			type = "Start";
		}
		if (radioButtonLaminarP.Checked)
		{
			reDataTopOutData = maxTenMerge("OB_RALVENIA_MM_OUTDATA_FILTERED", "TOP10_T2");
			type = "T - 2";
		}
		
		// Inserting at ordinal 0 shifts the read-back columns right by one, so rw[1] to rw[3] are
		// its first three columns, placed as id, value and unit in the report grid.
		reDataTopOutData.Columns.Add("EQUIPT_ID", System.Type.GetType("System.String")).SetOrdinal(0);
       
        foreach (DataRow rw in reDataTopOutData.Rows)
        {
            dataGridView2.Rows.Add(type, rw[1], rw[3], rw[2]);
        }
	}
	
	// Send the report grid to the database
	void BtnCloseClick(object sender, EventArgs e)
	{
		// Report cells map across as 0 type, 1 tracking id, 3 unit and 2 value, the order of the
		// DMZ_FLATS upload table.
		DataTable data = new DataTable();
		data.Columns.Add("EQUIPT_ID", typeof(System.String));
        data.Columns.Add("EQUIP_TRKNG_NUM_ID", typeof(System.String));
        data.Columns.Add("Unit", typeof(System.String));
        data.Columns.Add("Value", typeof(System.Double));

        foreach (DataGridViewRow rw in this.dataGridView2.Rows)
        {
            data.Rows.Add(rw.Cells[0].Value, rw.Cells[1].Value, rw.Cells[3].Value, rw.Cells[2].Value);
        }
        sqlLib.loadJTFArpt(data,"DOMAIN","DMZ_FLATS");
        MessageBox.Show("Data Has Been Sent");
	}
	
	void RadioButtonSkipADUCheckedChanged(object sender, EventArgs e)
	{
		cbChannel.Checked = false;
		FillTableList();
	}
	
	void ButtonCreateProtocolClick(object sender, EventArgs e)
	{
        // Does nothing for an empty report or a cancelled CustomID dialog; otherwise every report
        // row is stored under the name from ReturnProtocolName.
        if (dataGridView2.Rows.Count>0)
		{
			using (CustomID _CustomID = new CustomID())
        	{
            	if (_CustomID.ShowDialog() == DialogResult.OK)
            	{
                	string protocolName = _CustomID.ReturnProtocolName;
					DataTable data = new DataTable();
					data.Columns.Add("TestMethod", typeof(System.String));
					data.Columns.Add("EQUIPT_ID", typeof(System.String));
					data.Columns.Add("EQUIP_TRKNG_NUM_ID", typeof(System.String));
					data.Columns.Add("Unit", typeof(System.String));
					data.Columns.Add("Value", typeof(System.Double));

					foreach (DataGridViewRow rw in this.dataGridView2.Rows)
					{
						data.Rows.Add(protocolName, rw.Cells[0].Value, rw.Cells[1].Value, rw.Cells[3].Value, rw.Cells[2].Value);
					}
					if (data.Rows.Count > 0)
		            {
						sqlLib.LoadRALVENIACustomProtocol(data,"DOMAIN","OB_RALVENIA_MM_OUTDATA_PROTOCOL", protocolName);
		                
		                MessageBox.Show("Message Has Been Sent");
		                
		                // Refreshes the list so the new name is listed when No ADU is selected.
		                FillTableList();
		            }
            	}
        	}
		}
	}
	
	// Delete the selected protocol
	void ButtonToBoxClick(object sender, EventArgs e)
	{
		// Acts only in No ADU mode, where the list holds protocol names; after confirmation every
		// row of that protocol is deleted and the list is refilled.
		if (radioButtonSkipADU.Checked)
		{
			string protocol = listBoxDataTables.GetItemText(listBoxDataTables.SelectedItem);
			if (MessageBox.Show("Delete protocol " + protocol + "?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				sqlLib.ExecuteScalar("DOMAIN","DELETE FROM OB_RALVENIA_MM_OUTDATA_PROTOCOL WHERE TestMethod = '"+SqlText(protocol)+"'");
				FillTableList();
			}
		}
	}
	
	void ChannelCheckChanged(object sender, EventArgs e)
	{
		// Unchecking inside this handler raises it again, so in No ADU or Flat mode FilterGrid can
		// run twice for one click.
		if (radioButtonSkipADU.Checked | radioButtonFlat.Checked)
		{
			cbChannel.Checked = false;
		}
		if (!radioButtonSbm.Checked)
		{
			FilterGrid();
			return;
		}
		cbChannel.Checked = false;
	}
	
	/// <summary>
	/// Disposes resources used by this form.
	/// </summary>
	/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
	protected override void Dispose(bool disposing)
	{
		// Releases designer components only on an explicit dispose; base.Dispose always runs.
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	void InitializeComponent()
	{
		
		ComponentResourceManager resources = new ComponentResourceManager(typeof(JTFAselect));
		this.splitContainer1 = new System.Windows.Forms.SplitContainer();
		this.splitContainer2 = new System.Windows.Forms.SplitContainer();
		this.dataGridView1 = new System.Windows.Forms.DataGridView();
		this.splitContainer3 = new System.Windows.Forms.SplitContainer();
		this.dataGridView2 = new System.Windows.Forms.DataGridView();
		this.listBoxDataTables = new System.Windows.Forms.ListBox();
		this.cbChannel = new System.Windows.Forms.CheckBox();
		this.buttonToBox = new System.Windows.Forms.Button();
		this.buttonCreateProtocol = new System.Windows.Forms.Button();
		this.groupBoxThresholds = new System.Windows.Forms.GroupBox();
		this.numUpThresholdPositive = new System.Windows.Forms.NumericUpDown();
		this.numUpThresholdNegative = new System.Windows.Forms.NumericUpDown();
		this.buttonReSource = new System.Windows.Forms.Button();
		this.rtbXDATA = new System.Windows.Forms.TextBox();
		this.rtbXColumns = new System.Windows.Forms.TextBox();
		this.groupBoxColumnSource = new System.Windows.Forms.GroupBox();
		this.radioButtonSkipADU = new System.Windows.Forms.RadioButton();
		this.radioButtonSbm = new System.Windows.Forms.RadioButton();
		this.radioButtonTest = new System.Windows.Forms.RadioButton();
		this.radioButtonCadev = new System.Windows.Forms.RadioButton();
		this.btnClose = new System.Windows.Forms.Button();
		this.buttonClear = new System.Windows.Forms.Button();
		this.buttonResetThreshold = new System.Windows.Forms.Button();
		this.buttonLoadData = new System.Windows.Forms.Button();
		this.groupBoxTypes = new System.Windows.Forms.GroupBox();
		this.radioButtonLaminarP = new System.Windows.Forms.RadioButton();
		this.radioButtonLaminarF = new System.Windows.Forms.RadioButton();
		this.radioButtonFlat = new System.Windows.Forms.RadioButton();
		this.groupBoxKeyTypes = new System.Windows.Forms.GroupBox();
		this.radioButtonPressure = new System.Windows.Forms.RadioButton();
		this.radioButtonConvex = new System.Windows.Forms.RadioButton();
 			
		((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
		this.splitContainer2.Panel1.SuspendLayout();
		this.splitContainer2.Panel2.SuspendLayout();
		this.splitContainer2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
		this.splitContainer3.Panel1.SuspendLayout();
		this.splitContainer3.Panel2.SuspendLayout();
		this.splitContainer3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
		this.groupBoxThresholds.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numUpThresholdPositive)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numUpThresholdNegative)).BeginInit();
		this.groupBoxColumnSource.SuspendLayout();
		this.groupBoxTypes.SuspendLayout();
		this.groupBoxKeyTypes.SuspendLayout();
		this.SuspendLayout();
		// 
		// splitContainer1
		// 
		this.splitContainer1.BackColor = Color.DimGray;
		this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer1.Location = new System.Drawing.Point(0, 0);
		this.splitContainer1.Name = "splitContainer1";
		// 
		// splitContainer1.Panel1
		// 
		this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
		// 
		// splitContainer1.Panel2
		// 
		this.splitContainer1.Panel2.BackColor = Color.DimGray;
		this.splitContainer1.Panel2.Controls.Add(this.cbChannel);
		this.splitContainer1.Panel2.Controls.Add(this.buttonToBox);
		this.splitContainer1.Panel2.Controls.Add(this.buttonCreateProtocol);
		this.splitContainer1.Panel2.Controls.Add(this.groupBoxThresholds);
		this.splitContainer1.Panel2.Controls.Add(this.buttonReSource);
		this.splitContainer1.Panel2.Controls.Add(this.rtbXDATA);
		this.splitContainer1.Panel2.Controls.Add(this.rtbXColumns);
		this.splitContainer1.Panel2.Controls.Add(this.groupBoxColumnSource);
		this.splitContainer1.Panel2.Controls.Add(this.btnClose);
		this.splitContainer1.Panel2.Controls.Add(this.buttonClear);
		this.splitContainer1.Panel2.Controls.Add(this.buttonResetThreshold);
		this.splitContainer1.Panel2.Controls.Add(this.buttonLoadData);
		this.splitContainer1.Panel2.Controls.Add(this.groupBoxTypes);
		this.splitContainer1.Panel2.Controls.Add(this.groupBoxKeyTypes);
		this.splitContainer1.Panel2.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.splitContainer1.Size = new System.Drawing.Size(1106, 690);
		this.splitContainer1.SplitterDistance = 895;
		this.splitContainer1.TabIndex = 0;
		// 
		// splitContainer2
		// 
		this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer2.Location = new System.Drawing.Point(0, 0);
		this.splitContainer2.Name = "splitContainer2";
		// 
		// splitContainer2.Panel1
		// 
		this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
		// 
		// splitContainer2.Panel2
		// 
		this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
		this.splitContainer2.Size = new System.Drawing.Size(895, 690);
		this.splitContainer2.SplitterDistance = 611;
		this.splitContainer2.TabIndex = 0;
		// 
		// dataGridView1
		// 
		this.dataGridView1.AllowUserToAddRows = false;
		this.dataGridView1.AllowUserToDeleteRows = false;
		this.dataGridView1.AllowUserToResizeColumns = false;
		this.dataGridView1.AllowUserToResizeRows = false;
		this.dataGridView1.BackgroundColor = System.Drawing.Color.Gainsboro;
		this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dataGridView1.GridColor = System.Drawing.Color.DodgerBlue;
		this.dataGridView1.Location = new System.Drawing.Point(0, 0);
		this.dataGridView1.MultiSelect = false;
		this.dataGridView1.Name = "dataGridView1";
		this.dataGridView1.ReadOnly = true;
		this.dataGridView1.RowHeadersVisible = false;
		this.dataGridView1.Size = new System.Drawing.Size(611, 690);
		this.dataGridView1.TabIndex = 0;
		this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1CellContentClick);
		this.dataGridView1.Sorted += new System.EventHandler(this.DataGridView1Sorted);
		// 
		// splitContainer3
		// 
		this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer3.Location = new System.Drawing.Point(0, 0);
		this.splitContainer3.Name = "splitContainer3";
		this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// splitContainer3.Panel1
		// 
		this.splitContainer3.Panel1.Controls.Add(this.dataGridView2);
		// 
		// splitContainer3.Panel2
		// 
		this.splitContainer3.Panel2.Controls.Add(this.listBoxDataTables);
		this.splitContainer3.Size = new System.Drawing.Size(280, 690);
		this.splitContainer3.SplitterDistance = 482;
		this.splitContainer3.TabIndex = 0;
		// 
		// dataGridView2
		// 
		this.dataGridView2.AllowUserToAddRows = false;
		this.dataGridView2.AllowUserToResizeColumns = false;
		this.dataGridView2.AllowUserToResizeRows = false;
		this.dataGridView2.BackgroundColor = System.Drawing.Color.DimGray;
		this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dataGridView2.GridColor = System.Drawing.Color.Turquoise;
		this.dataGridView2.Location = new System.Drawing.Point(0, 0);
		this.dataGridView2.Name = "dataGridView2";
		this.dataGridView2.RowHeadersVisible = false;
		this.dataGridView2.Size = new System.Drawing.Size(280, 482);
		this.dataGridView2.TabIndex = 0;
		this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView2CellContentClick);
		// 
		// listBoxDataTables
		// 
		this.listBoxDataTables.BackColor = System.Drawing.Color.DimGray;
		this.listBoxDataTables.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listBoxDataTables.Font = new Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.listBoxDataTables.ForeColor = System.Drawing.Color.White;
		this.listBoxDataTables.FormattingEnabled = true;
		this.listBoxDataTables.ItemHeight = 16;
		this.listBoxDataTables.Location = new System.Drawing.Point(0, 0);
		this.listBoxDataTables.Name = "listBoxDataTables";
		this.listBoxDataTables.Size = new System.Drawing.Size(280, 204);
		this.listBoxDataTables.TabIndex = 0;
		this.listBoxDataTables.SelectedIndexChanged += new System.EventHandler(this.ListBoxDataTablesSelectedIndexChanged);
		// 
		// cbChannel
		// 
		this.cbChannel.AutoSize = true;
		this.cbChannel.ForeColor = Color.White;
		this.cbChannel.Location = new System.Drawing.Point(20, 190);
		this.cbChannel.Name = "cbChannel";
		this.cbChannel.Size = new System.Drawing.Size(159, 22);
		this.cbChannel.TabIndex = 15;
		this.cbChannel.Text = "    Filter By Source";
		this.cbChannel.UseVisualStyleBackColor = true;
		this.cbChannel.CheckedChanged += new System.EventHandler(this.ChannelCheckChanged);
		// 
		// buttonToBox
		// 
		this.buttonToBox.BackColor = System.Drawing.Color.LightSlateGray;
		this.buttonToBox.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buttonToBox.ForeColor = System.Drawing.Color.White;
		this.buttonToBox.Location = new System.Drawing.Point(15, 413);
		this.buttonToBox.Name = "buttonToBox";
		this.buttonToBox.Size = new System.Drawing.Size(165, 29);
		this.buttonToBox.TabIndex = 14;
		this.buttonToBox.Text = "Move to Report Box";
		this.buttonToBox.UseVisualStyleBackColor = false;
		this.buttonToBox.Click += new System.EventHandler(this.ButtonToBoxClick);
		// 
		// buttonCreateProtocol
		// 
		this.buttonCreateProtocol.BackColor = System.Drawing.Color.LightSlateGray;
		this.buttonCreateProtocol.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buttonCreateProtocol.ForeColor = System.Drawing.Color.White;
		this.buttonCreateProtocol.Location = new System.Drawing.Point(15, 383);
		this.buttonCreateProtocol.Name = "buttonCreateProtocol";
		this.buttonCreateProtocol.Size = new System.Drawing.Size(166, 29);
		this.buttonCreateProtocol.TabIndex = 13;
		this.buttonCreateProtocol.Text = "Create Protocol";
		this.buttonCreateProtocol.UseVisualStyleBackColor = false;
		this.buttonCreateProtocol.Click += new System.EventHandler(this.ButtonCreateProtocolClick);
		// 
		// groupBoxThresholds
		// 
		this.groupBoxThresholds.Controls.Add(this.numUpThresholdPositive);
		this.groupBoxThresholds.Controls.Add(this.numUpThresholdNegative);
		this.groupBoxThresholds.ForeColor = System.Drawing.Color.White;
		this.groupBoxThresholds.Location = new System.Drawing.Point(14, 210);
		this.groupBoxThresholds.Name = "groupBoxThresholds";
		this.groupBoxThresholds.Size = new System.Drawing.Size(166, 51);
		this.groupBoxThresholds.TabIndex = 12;
		this.groupBoxThresholds.TabStop = false;
		this.groupBoxThresholds.Text = "Threshold";
		// 
		// numUpThresholdPositive
		// 
		this.numUpThresholdPositive.BackColor = System.Drawing.Color.Salmon;
		this.numUpThresholdPositive.DecimalPlaces = 2;
		this.numUpThresholdPositive.ForeColor = Color.Black;
		this.numUpThresholdPositive.Increment = new decimal(new int[] {
									1,
									0,
									0,
									65536});
		this.numUpThresholdPositive.Location = new System.Drawing.Point(18, 20);
		this.numUpThresholdPositive.Maximum = new decimal(new int[] {
									10,
									0,
									0,
									0});
		this.numUpThresholdPositive.Name = "numUpThresholdPositive";
		this.numUpThresholdPositive.Size = new System.Drawing.Size(49, 21);
		this.numUpThresholdPositive.TabIndex = 2;
		this.numUpThresholdPositive.TextAlign = HorizontalAlignment.Center;
		this.numUpThresholdPositive.Value = new decimal(new int[] {
									17,
									0,
									0,
									65536});
		this.numUpThresholdPositive.ValueChanged += new System.EventHandler(this.NumUpThresholdPositiveValueChanged);
		// 
		// numUpThresholdNegative
		// 
		this.numUpThresholdNegative.BackColor = System.Drawing.Color.CornflowerBlue;
		this.numUpThresholdNegative.DecimalPlaces = 2;
		this.numUpThresholdNegative.ForeColor = Color.Black;
		this.numUpThresholdNegative.Increment = new decimal(new int[] {
									1,
									0,
									0,
									65536});
		this.numUpThresholdNegative.Location = new System.Drawing.Point(94, 20);
		this.numUpThresholdNegative.Maximum = new decimal(new int[] {
									0,
									0,
									0,
									0});
		this.numUpThresholdNegative.Minimum = new decimal(new int[] {
									10,
									0,
									0,
									-2147483648});
		this.numUpThresholdNegative.Name = "numUpThresholdNegative";
		this.numUpThresholdNegative.Size = new System.Drawing.Size(49, 21);
		this.numUpThresholdNegative.TabIndex = 3;
		this.numUpThresholdNegative.TextAlign = HorizontalAlignment.Center;
		this.numUpThresholdNegative.Value = new decimal(new int[] {
									17,
									0,
									0,
									-2147418112});
		this.numUpThresholdNegative.ValueChanged += new System.EventHandler(this.NumUpThresholdNegativeValueChanged);
		// 
		// buttonReSource
		// 
		this.buttonReSource.BackColor = System.Drawing.Color.SteelBlue;
		this.buttonReSource.Font = new Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buttonReSource.ForeColor = System.Drawing.Color.White;
		this.buttonReSource.Location = new System.Drawing.Point(15, 443);
		this.buttonReSource.Name = "buttonReSource";
		this.buttonReSource.Size = new System.Drawing.Size(166, 29);
		this.buttonReSource.TabIndex = 11;
		this.buttonReSource.Text = "Re-Source";
		this.buttonReSource.UseVisualStyleBackColor = false;
		this.buttonReSource.Click += new System.EventHandler(this.ButtonReSourceClick);
		// 
		// rtbXDATA
		// 
		this.rtbXDATA.BackColor = Color.DimGray;
		this.rtbXDATA.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.rtbXDATA.ForeColor = Color.White;
		this.rtbXDATA.Location = new System.Drawing.Point(12, 511);
		this.rtbXDATA.Multiline = true;
		this.rtbXDATA.Name = "rtbXDATA";
		this.rtbXDATA.Size = new System.Drawing.Size(168, 54);
		this.rtbXDATA.TabIndex = 10;
		this.rtbXDATA.TextAlign = HorizontalAlignment.Center;
		// 
		// rtbXColumns
		// 
		this.rtbXColumns.BackColor = Color.DimGray;
		this.rtbXColumns.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.rtbXColumns.ForeColor = Color.White;
		this.rtbXColumns.Location = new System.Drawing.Point(15, 571);
		this.rtbXColumns.Multiline = true;
		this.rtbXColumns.Name = "rtbXColumns";
		this.rtbXColumns.Size = new System.Drawing.Size(169, 108);
		this.rtbXColumns.TabIndex = 9;
		this.rtbXColumns.TextAlign = HorizontalAlignment.Center;
		// 
		// groupBoxColumnSource
		// 
		this.groupBoxColumnSource.Controls.Add(this.radioButtonSkipADU);
		this.groupBoxColumnSource.Controls.Add(this.radioButtonSbm);
		this.groupBoxColumnSource.Controls.Add(this.radioButtonTest);
		this.groupBoxColumnSource.Controls.Add(this.radioButtonCadev);
		this.groupBoxColumnSource.ForeColor = Color.White;
		this.groupBoxColumnSource.Location = new System.Drawing.Point(14, 122);
		this.groupBoxColumnSource.Name = "groupBoxColumnSource";
		this.groupBoxColumnSource.Size = new System.Drawing.Size(166, 63);
		this.groupBoxColumnSource.TabIndex = 8;
		this.groupBoxColumnSource.TabStop = false;
		this.groupBoxColumnSource.Text = "ADU Type";
		// 
		// radioButtonSkipADU
		// 
		this.radioButtonSkipADU.AutoSize = true;
		this.radioButtonSkipADU.Location = new System.Drawing.Point(12, 36);
		this.radioButtonSkipADU.Name = "radioButtonSkipADU";
		this.radioButtonSkipADU.Size = new System.Drawing.Size(66, 22);
		this.radioButtonSkipADU.TabIndex = 3;
		this.radioButtonSkipADU.TabStop = true;
		this.radioButtonSkipADU.Text = "No ADU";
		this.radioButtonSkipADU.UseVisualStyleBackColor = true;
		this.radioButtonSkipADU.CheckedChanged += new System.EventHandler(this.RadioButtonSkipADUCheckedChanged);
		// 
		// radioButtonSbm
		// 
		this.radioButtonSbm.AutoSize = true;
		this.radioButtonSbm.Location = new System.Drawing.Point(12, 17);
		this.radioButtonSbm.Name = "radioButtonSbm";
		this.radioButtonSbm.Size = new System.Drawing.Size(39, 22);
		this.radioButtonSbm.TabIndex = 2;
		this.radioButtonSbm.TabStop = true;
		this.radioButtonSbm.Text = "SBM";
		this.radioButtonSbm.UseVisualStyleBackColor = true;
		this.radioButtonSbm.CheckedChanged += new System.EventHandler(this.RadioButtonSbmCheckedChanged);
		// 
		// radioButtonTest
		// 
		this.radioButtonTest.AutoSize = true;
		this.radioButtonTest.Location = new System.Drawing.Point(106, 17);
		this.radioButtonTest.Name = "radioButtonTest";
		this.radioButtonTest.Size = new System.Drawing.Size(45, 22);
		this.radioButtonTest.TabIndex = 1;
		this.radioButtonTest.TabStop = true;
		this.radioButtonTest.Text = "Front";
		this.radioButtonTest.UseVisualStyleBackColor = true;
		this.radioButtonTest.CheckedChanged += new System.EventHandler(this.RadioButtonTestCheckedChanged);
		// 
		// radioButtonCadev
		// 
		this.radioButtonCadev.AutoSize = true;
		this.radioButtonCadev.Location = new System.Drawing.Point(106, 36);
		this.radioButtonCadev.Name = "radioButtonCadev";
		this.radioButtonCadev.Size = new System.Drawing.Size(46, 22);
		this.radioButtonCadev.TabIndex = 0;
		this.radioButtonCadev.TabStop = true;
		this.radioButtonCadev.Text = "CADEV";
		this.radioButtonCadev.UseVisualStyleBackColor = true;
		this.radioButtonCadev.CheckedChanged += new System.EventHandler(this.RadioButtonCadevCheckedChanged);
		// 
		// btnClose
		// 
		this.btnClose.BackColor = System.Drawing.Color.LightSlateGray;
		this.btnClose.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnClose.ForeColor = System.Drawing.Color.White;
		this.btnClose.Location = new System.Drawing.Point(15, 353);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(166, 29);
		this.btnClose.TabIndex = 7;
		this.btnClose.Text = "Export";
		this.btnClose.UseVisualStyleBackColor = false;
		this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
		// 
		// buttonClear
		// 
		this.buttonClear.BackColor = System.Drawing.Color.LightSlateGray;
		this.buttonClear.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buttonClear.ForeColor = System.Drawing.Color.White;
		this.buttonClear.Location = new System.Drawing.Point(15, 324);
		this.buttonClear.Name = "buttonClear";
		this.buttonClear.Size = new System.Drawing.Size(166, 28);
		this.buttonClear.TabIndex = 6;
		this.buttonClear.Text = "Import";
		this.buttonClear.UseVisualStyleBackColor = false;
		this.buttonClear.Click += new System.EventHandler(this.ButtonClearClick);
		// 
		// buttonResetThreshold
		// 
		this.buttonResetThreshold.BackColor = System.Drawing.Color.LightSlateGray;
		this.buttonResetThreshold.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buttonResetThreshold.ForeColor = System.Drawing.Color.White;
		this.buttonResetThreshold.Location = new System.Drawing.Point(15, 295);
		this.buttonResetThreshold.Name = "buttonResetThreshold";
		this.buttonResetThreshold.Size = new System.Drawing.Size(166, 28);
		this.buttonResetThreshold.TabIndex = 5;
		this.buttonResetThreshold.Text = "Reset Threshold";
		this.buttonResetThreshold.UseVisualStyleBackColor = false;
		this.buttonResetThreshold.Click += new System.EventHandler(this.LoadVisibleThresholdMax);
		// 
		// buttonLoadData
		// 
		this.buttonLoadData.BackColor = System.Drawing.Color.LightSlateGray;
		this.buttonLoadData.Font = new Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.buttonLoadData.ForeColor = System.Drawing.Color.White;
		this.buttonLoadData.Location = new System.Drawing.Point(15, 266);
		this.buttonLoadData.Name = "buttonLoadData";
		this.buttonLoadData.Size = new System.Drawing.Size(166, 28);
		this.buttonLoadData.TabIndex = 4;
		this.buttonLoadData.Text = "Load Data";
		this.buttonLoadData.UseVisualStyleBackColor = false;
		this.buttonLoadData.Click += new System.EventHandler(this.ButtonLoadDataClick);
		// 
		// groupBoxTypes
		// 
		this.groupBoxTypes.Controls.Add(this.radioButtonLaminarP);
		this.groupBoxTypes.Controls.Add(this.radioButtonLaminarF);
		this.groupBoxTypes.Controls.Add(this.radioButtonFlat);
		this.groupBoxTypes.ForeColor = Color.White;
		this.groupBoxTypes.Location = new System.Drawing.Point(14, 70);
		this.groupBoxTypes.Name = "groupBoxTypes";
		this.groupBoxTypes.Size = new System.Drawing.Size(166, 51);
		this.groupBoxTypes.TabIndex = 1;
		this.groupBoxTypes.TabStop = false;
		this.groupBoxTypes.Text = "Hard Sources";
		// 
		// radioButtonLaminarP
		// 
		this.radioButtonLaminarP.AutoSize = true;
		this.radioButtonLaminarP.Location = new System.Drawing.Point(106, 20);
		this.radioButtonLaminarP.Name = "radioButtonLaminarP";
		this.radioButtonLaminarP.Size = new System.Drawing.Size(45, 22);
		this.radioButtonLaminarP.TabIndex = 2;
		this.radioButtonLaminarP.TabStop = true;
		this.radioButtonLaminarP.Text = "T - 2";
		this.radioButtonLaminarP.UseVisualStyleBackColor = true;
		this.radioButtonLaminarP.CheckedChanged += new System.EventHandler(this.RadioButtonLaminarPCheckedChanged);
		// 
		// radioButtonLaminarF
		// 
		this.radioButtonLaminarF.AutoSize = true;
		this.radioButtonLaminarF.Location = new System.Drawing.Point(53, 20);
		this.radioButtonLaminarF.Name = "radioButtonLaminarF";
		this.radioButtonLaminarF.Size = new System.Drawing.Size(47, 22);
		this.radioButtonLaminarF.TabIndex = 1;
		this.radioButtonLaminarF.TabStop = true;
		this.radioButtonLaminarF.Text = "Start";
		this.radioButtonLaminarF.UseVisualStyleBackColor = true;
		this.radioButtonLaminarF.CheckedChanged += new System.EventHandler(this.RadioButtonLaminarFCheckedChanged);
		// 
		// radioButtonFlat
		// 
		this.radioButtonFlat.AutoSize = true;
		this.radioButtonFlat.Location = new System.Drawing.Point(7, 20);
		this.radioButtonFlat.Name = "radioButtonFlat";
		this.radioButtonFlat.Size = new System.Drawing.Size(40, 22);
		this.radioButtonFlat.TabIndex = 0;
		this.radioButtonFlat.TabStop = true;
		this.radioButtonFlat.Text = "Flat";
		this.radioButtonFlat.UseVisualStyleBackColor = true;
		this.radioButtonFlat.CheckedChanged += new System.EventHandler(this.RadioButtonFlatCheckedChanged);
		// 
		// groupBoxKeyTypes
		// 
		this.groupBoxKeyTypes.Controls.Add(this.radioButtonPressure);
		this.groupBoxKeyTypes.Controls.Add(this.radioButtonConvex);
		this.groupBoxKeyTypes.ForeColor = Color.White;
		this.groupBoxKeyTypes.Location = new System.Drawing.Point(14, 20);
		this.groupBoxKeyTypes.Name = "groupBoxKeyTypes";
		this.groupBoxKeyTypes.Size = new System.Drawing.Size(166, 51);
		this.groupBoxKeyTypes.TabIndex = 0;
		this.groupBoxKeyTypes.TabStop = false;
		this.groupBoxKeyTypes.Text = "Metric Index";
		// 
		// radioButtonPressure
		// 
		this.radioButtonPressure.AutoSize = true;
		this.radioButtonPressure.Location = new System.Drawing.Point(94, 20);
		this.radioButtonPressure.Name = "radioButtonPressure";
		this.radioButtonPressure.Size = new System.Drawing.Size(61, 22);
		this.radioButtonPressure.TabIndex = 1;
		this.radioButtonPressure.TabStop = true;
		this.radioButtonPressure.Text = "Holt-W";
		this.radioButtonPressure.UseVisualStyleBackColor = true;
		this.radioButtonPressure.CheckedChanged += new System.EventHandler(this.RadioButtonPressureCheckedChanged);
		// 
		// radioButtonConvex
		// 
		this.radioButtonConvex.AutoSize = true;
		this.radioButtonConvex.Location = new System.Drawing.Point(7, 20);
		this.radioButtonConvex.Name = "radioButtonConvex";
		this.radioButtonConvex.Size = new System.Drawing.Size(60, 22);
		this.radioButtonConvex.TabIndex = 0;
		this.radioButtonConvex.TabStop = true;
		this.radioButtonConvex.Text = "Convex";
		this.radioButtonConvex.UseVisualStyleBackColor = true;
		this.radioButtonConvex.CheckedChanged += new System.EventHandler(this.RadioButtonConvexCheckedChanged);
		// 
		// JTFAselect
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1106, 690);
		this.Controls.Add(this.splitContainer1);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "JTA Validation and Logic";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "JTA Validation and Logic";
		this.Load += new System.EventHandler(this.JTFAselectLoad);
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel2.ResumeLayout(false);
		this.splitContainer1.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
		this.splitContainer1.ResumeLayout(false);
		this.splitContainer2.Panel1.ResumeLayout(false);
		this.splitContainer2.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
		this.splitContainer2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
		this.splitContainer3.Panel1.ResumeLayout(false);
		this.splitContainer3.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
		this.splitContainer3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
		this.groupBoxThresholds.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.numUpThresholdPositive)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numUpThresholdNegative)).EndInit();
		this.groupBoxColumnSource.ResumeLayout(false);
		this.groupBoxColumnSource.PerformLayout();
		this.groupBoxTypes.ResumeLayout(false);
		this.groupBoxTypes.PerformLayout();
		this.groupBoxKeyTypes.ResumeLayout(false);
		this.groupBoxKeyTypes.PerformLayout();
		this.ResumeLayout(false);
	}
}
}
