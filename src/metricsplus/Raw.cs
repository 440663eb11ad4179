/*
 * Shows a small topmost, semi-transparent WinForms progress window. Loading it reads a protocol
 * name from the Folders.RD_PATH database and then runs two result passes against the results
 * database. The first pass builds one row per distinct location name and passes the table to
 * loadmaxRawmetrics. The second pass averages twelve bands of columns for each matching result row
 * and passes the averages to updateRbands. The SqlLib UpdateProgress event moves the bar, and
 * raw_list is overwritten by each query in the first pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SQLite;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views.ViewXY;
using Arction.WinForms.Charting.Views.ViewPolar;
using Arction.WinForms.Charting.Views.ViewSmith;

using DevExpress.XtraReports.UI;



using Subsystem;
namespace metricsplus
{
	public class Raw : Form
	{
		string connString;
		List<string> rawTypes;
		List<string> raw_list;
		string ProtocolName;
		SqlLib sql=new SqlLib();
		private IContainer components;
		private ProgressBar progressbar;
		private Label LblStatus;

        public Raw()
        {
			
			// Most queries use this combined Folders path, while the protocol summary and band
			// updates use Folders.RD_PATH.
			connString=Folders.ASAP_APP+Folders.RESULTS_PATH;
			rawTypes=new List<string>();
			raw_list=new List<string>();
			ProtocolName="";
			InitializeComponent();
			
			// Reported values must stay within the bar's range, which is 0 to 87 once the form has
			// loaded, because ProgressBar.Value throws outside Minimum to Maximum.
			sql.UpdateProgress+=new SqlLib.UpdateProgressDelegate(UpdateProgress);
            
        }
		
		void UpdateProgress(int c)
		{
			progressbar.Value=c;
		}
        
		/// <summary>
		/// Columns of the eight-column table: 0 location name, 1 chosen Y, 2 chosen X, 3 to 5 the
		/// matching stored point, 6 distance over 7, 7 raw value with a degree sign.
		/// </summary>
		void insertrawdata(string utest_id)
		{
			DataTable maxraw=sql.GetDataSet(connString, "select distinct LocationName from location");
			rawTypes.Clear();
			foreach(DataRow row in maxraw.Rows)
			{
				rawTypes.Add((string)row[0]);
			}

			DataTable dt=new DataTable();
            for(int i=0; i<=7; i++)
            {
                dt.Columns.Add();
            }
           
			for(int i=0; i<rawTypes.Count; i++)
			{
				DataRow dr=dt.NewRow();
				string orderquery="";
                // In SQLite, the bare YPosition and ZPosition next to MIN() come from the row
                // holding the smallest X, so min_Y belongs to that same point.
                raw_list=sql.getXy(connString, "select MIN(XPosition), YPosition, ZPosition from coordinate_Metrics inner join location on location.LocationID=coordinate_Metrics.LocationID where UtID='"+SqlValue(utest_id)+"' and LocationName='"+SqlValue(rawTypes[i])+"'");
				dr[0]=rawTypes[i];
                string min_X=raw_list[0];
                string min_Y=raw_list[1];
                raw_list=sql.getXy(connString, "select MAX(XPosition), YPosition, ZPosition from coordinate_Metrics inner join location on location.LocationID=coordinate_Metrics.LocationID where UtID='" + SqlValue(utest_id) + "' and LocationName='" + SqlValue(rawTypes[i]) + "'");
                string max_X=raw_list[0];
                string max_y=raw_list[1];
                if(Math.Abs(Convert.ToDouble(min_Y))> Math.Abs(Convert.ToDouble(max_y)))
                {
                    dr[1]=min_Y;
					dr[2]=min_X;
					orderquery="ASC";
                }
                else
                {
                    dr[1]=max_y;
                    dr[2]=max_X;
					orderquery="DESC";
                }
             
                 
               
                // X is truncated to an integer for the match, and Y is inserted as its stored
                // text.
                raw_list=sql.getXyz(connString, "Select XPosition,YPosition, ZPosition from coordinate_Metrics inner join location on location.LocationID=coordinate_Metrics.LocationID where UtID='"+SqlValue(utest_id)+"' and LocationName='"+SqlValue(rawTypes[i])+"' and XPosition="+ Convert.ToInt32(dr[2]) + " and YPosition=" + dr[1]);
				dr[3]=raw_list[0];
				dr[4]=raw_list[1];
				dr[5]=raw_list[2];
				double x_a=Convert.ToDouble(raw_list[0]);
				double y_a=Convert.ToDouble(raw_list[1]);
				double z_a=Convert.ToDouble(raw_list[2]);
				
				// The point with the lowest Y serves as the reference for the distance in column
				// 6.
				raw_list=sql.getXyz(connString, "Select XPosition,YPosition, ZPosition from coordinate_Metrics inner join location on coordinate_Metrics.LocationID=location.LocationID where UtID='"+SqlValue(utest_id)+"' and LocationName='"+SqlValue(rawTypes[i])+"' order by YPosition LIMIT 1");
		
				double x_b=Convert.ToDouble(raw_list[0]);
				double y_b=Convert.ToDouble(raw_list[1]);
				double z_b=Convert.ToDouble(raw_list[2]);

		      	
                // Euclidean distance divided by 7 and rounded to two places. For example, A(3,4,0)
                // and B(0,0,0) give 5, then 5/7 = 0.714, then 0.71.
                dr[6]=Math.Round(Math.Sqrt(Math.Pow(x_a-x_b, 2)+Math.Pow(y_a-y_b, 2)+Math.Pow(z_a-z_b, 2))/7, 2);
				
				// Rows are ordered by Y in the direction chosen above, and ties are broken by
				// whether Y equals the chosen Y, keeping only the first row.
				string rawvalue=sql.getSingleValue(connString, "Select RawValue from coordinate_Metrics inner join location on coordinate_Metrics.LocationID=location.LocationID where UtID='"+SqlValue(utest_id)+"' and LocationName='"+SqlValue(rawTypes[i])+"' order by YPosition "+orderquery+", YPosition = "+ dr[1] + " LIMIT 1");
				// Drops the first character and appends a degree sign, so "A123" becomes "123°".
				dr[7]=rawvalue.Substring(1, rawvalue.Length-1)+"\u00B0";
                dt.Rows.Add(dr);
			}
			sql.loadmaxRawmetrics(dt,connString, utest_id);
		}
		
		public void SetProgress(int progress){
		   	progressbar.Value = progress;
		}
		
		void FrmLoadingLoad(object sender, EventArgs e)
		{
			ProtocolName=sql.getSingleValue(Folders.RD_PATH, "SELECT ProtocolName FROM utest_metrics_summary");
			this.Text=sql.getSingleValue(Folders.RD_PATH, "SELECT Application || ' - ' || '"+SqlValue(ProtocolName)+"' FROM utest_metrics_summary");
			LblStatus.Text="Applying results...";
			LblStatus.Invalidate();
			LblStatus.Update();
			progressbar.Maximum=87;
          	
			// Shows the form and forces label repaints before the long synchronous work, which
			// blocks the message loop until it finishes.
			Show();
			
			sql.createMinMaxRawList(ProtocolName);
			insertrawdata(ProtocolName);			
        	
        	// The filter ends inside an open quote, and BandStatisticCalc appends the closing
        	// quote itself.
        	BandStatisticCalc("where UtID='" + SqlValue(ProtocolName), ProtocolName);
           
          	LblStatus.Text="Done";
			LblStatus.Invalidate();
			LblStatus.Update();
       	}
		
        /// <summary>
        /// listDB[i] holds the column names stored in column Band_i across all Test_Resulta rows.
        /// Each filtered row's values in those named columns are averaged per band.
        /// </summary>
        private void BandStatisticCalc(string query, string id)
        {
            DataTable dtred=new DataTable();
            DataTable analysis=new DataTable();
          
            List<string>[]listDB ={ new List<string>(), new List<string>(),new List<string>(),
                                    new List<string>(), new List<string>(),new List<string>(),
                                    new List<string>(), new List<string>(),new List<string>(),
                                   new List<string>(), new List<string>(),new List<string>() };
            
            List<string> band = new List<string>(new string[] {"Band_1", "Band_2", "Band_3",
                                                            "Band_4","Band_5","Band_6",
                                                            "Band_7", "Band_8","Band_9",
                                                          "Band_10","Band_11","Band_12" });

            dtred=sql.GetDataSet(connString, "select * from Test_Resulta " + query + "'");
            
            for (int i = 0; i < band.Count; i++)
            {
                analysis.Columns.Add(band[i],typeof(decimal));
                listDB[i]=sql.sql_column_to_list(connString, "Select " + band[i] + " from Test_Resulta");
            }
            for (int i = 0; i < dtred.Rows.Count; i++)
            {
                decimal[] Ave = new decimal[band.Count];

                for (int j = 0; j < band.Count; j++)
                {
					decimal[] convert_list=new decimal[listDB[j].Count];
                    for (int k = 0; k < listDB[j].Count; k++)
                    {
                    	// For example, if Band_1 lists columns "A" and "B" and the row holds 2 and
                    	// 4, then Ave[0] is 3.
                    	convert_list[k]=Convert.ToDecimal(dtred.Rows[i][listDB[j][k]]);
                    }
                    Ave[j]=convert_list.Average();
                }
                
                analysis.Rows.Add(new object[] {Ave[0],Ave[1],Ave[2],
													Ave[3],Ave[4],Ave[5],
													Ave[6],Ave[7],Ave[8],
													Ave[9],Ave[10],Ave[11]});
            }
            // Analysis rows follow dtred's row order and are written to the Folders.RD_PATH
            // database under id.
            sql.updateRbands(analysis, Folders.RD_PATH, id); 
        } 
        
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and null passes
        /// through unchanged.
        /// </summary>
        static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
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
        /// Lays out the 402×57 window and wires Load to FrmLoadingLoad, which starts all the
        /// processing.
        /// </summary>
        void InitializeComponent()
        {
        	this.progressbar = new ProgressBar();
            this.LblStatus = new Label();
            this.SuspendLayout();
            // 
            // progressbar
            // 
            this.progressbar.BackColor = Color.White;
            this.progressbar.Location = new Point(40, 13);
            this.progressbar.Margin = new Padding(3, 4, 3, 4);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new Size(335, 14);
            this.progressbar.TabIndex = 0;
            // 
            // LblStatus
            // 
            this.LblStatus.AutoSize = true;
            this.LblStatus.BackColor = Color.SteelBlue;
            this.LblStatus.ForeColor = Color.White;
            this.LblStatus.Location = new Point(159, 32);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new Size(71, 16);
            this.LblStatus.TabIndex = 1;
            this.LblStatus.Text = "LblStatus";
            this.LblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmLoading
            // 
            this.AutoScaleDimensions = new SizeF(6F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(402, 57);
            this.ControlBox = false;
            this.Controls.Add(this.LblStatus);
            this.Controls.Add(this.progressbar);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmLoading";
            this.Opacity = 0.8;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new EventHandler(FrmLoadingLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
