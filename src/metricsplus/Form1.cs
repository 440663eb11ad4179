using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Subsystem;
namespace metricsplus
{
	// The z-data twin of Raw, shown by Multi after a ZDATA2 (type 5) import: on Load, the min/max list,
	// one row of extreme values per location and the band averages, written by the z-data members of SqlLib.
	public class Form1 : Form
	{
		string connString;
		List<string> zTypes;
		List<string> z_list;
		string ProtocolName;
		SqlLib sql=new SqlLib();
		private IContainer components;
		private ProgressBar progressbar;
		private Label LblStatus;

		public Form1()
		{
			connString=Folders.ASAP_APP+Folders.RESULTS_PATH;
			zTypes=new List<string>();
			ProtocolName="";
			InitializeComponent();
			sql.UpdateProgress+=new SqlLib.UpdateProgressDelegate(UpdateProgress);
		}

		void UpdateProgress(int c)
		{
			progressbar.Value=c;
		}

		void insertzdata(string utest_id)
		{
			DataTable maxz=sql.GetDataSet(connString, "select distinct LocationName from location");
			zTypes=maxz.Rows.Cast<DataRow>().Select(row => (string)row[0]).ToList();
			DataTable dt=new DataTable();
			for(int i=0; i<=7; i++)
			{
				dt.Columns.Add();
			}
			foreach(string loc in zTypes)
			{
				DataRow dr=dt.NewRow();
				string where=" from coordinate_Metrics inner join location on location.LocationID=coordinate_Metrics.LocationID where UtID='"+SqlValue(utest_id)+"' and LocationName='"+SqlValue(loc)+"'";
				List<string> min=sql.getXy(connString, "select MIN(XPosition), YPosition, ZPosition"+where);
				List<string> max=sql.getXy(connString, "select MAX(XPosition), YPosition, ZPosition"+where);
				bool useMin=Math.Abs(Convert.ToDouble(min[1]))>Math.Abs(Convert.ToDouble(max[1]));
				dr[0]=loc;
				dr[1]=useMin ? min[1] : max[1];
				dr[2]=useMin ? min[0] : max[0];
				z_list=sql.getXyz(connString, "Select XPosition,YPosition, ZPosition"+where+" and XPosition="+Convert.ToInt32(dr[2])+" and YPosition="+dr[1]);
				dr[3]=z_list[0];
				dr[4]=z_list[1];
				dr[5]=z_list[2];
				List<string> b=sql.getXyz(connString, "Select XPosition,YPosition, ZPosition"+where+" order by YPosition LIMIT 1");
				dr[6]=Math.Round(Math.Sqrt(Enumerable.Range(0, 3).Sum(k => Math.Pow(Convert.ToDouble(z_list[k])-Convert.ToDouble(b[k]), 2)))/7, 2);
				string zvalue=sql.getSingleValue(connString, "Select RawValue"+where+" order by YPosition "+(useMin ? "ASC" : "DESC")+" LIMIT 1");
				dr[7]=zvalue.Substring(1, zvalue.Length-1)+"\u00B0";
				dt.Rows.Add(dr);
			}
			sql.loadmaxmetrics(dt, connString, utest_id);
		}

		void Form1Load(object sender, EventArgs e)
		{
			ProtocolName=sql.getSingleValue(Folders.RD_PATH, "SELECT ProtocolName FROM utest_metrics_summary");
			this.Text=sql.getSingleValue(Folders.RD_PATH, "SELECT Application || ' - ' || '"+SqlValue(ProtocolName)+"' FROM utest_metrics_summary");
			LblStatus.Text="Applying results...";
			LblStatus.Update();
			progressbar.Maximum=87;
			Show();

			sql.createMinMaxList(ProtocolName);
			insertzdata(ProtocolName);
			BandStatisticCalc(ProtocolName);

			LblStatus.Text="Done";
			LblStatus.Update();
		}

		// Per test result of the protocol, the average of each band's columns (Band_1 .. Band_10 list the column names).
		private void BandStatisticCalc(string id)
		{
			DataTable dtred=sql.GetDataSet(connString, "select * from Test_Resulta where UtID='"+SqlValue(id)+"'");
			DataTable analysis=new DataTable();
			List<List<string>> listDB=new List<List<string>>();
			for (int i = 1; i <= 10; i++)
			{
				analysis.Columns.Add("Band_"+i, typeof(decimal));
				listDB.Add(sql.sql_column_to_list(connString, "Select Band_"+i+" from Test_Resulta"));
			}
			foreach (DataRow row in dtred.Rows)
			{
				analysis.Rows.Add(listDB.Select(names => (object)names.Average(name => Convert.ToDecimal(row[name]))).ToArray());
			}
			sql.updateZbands(analysis, Folders.RD_PATH, id);
		}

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

		void InitializeComponent()
		{
			this.progressbar = new ProgressBar();
			this.LblStatus = new Label();
			this.SuspendLayout();
			this.progressbar.Location = new Point(40, 13);
			this.progressbar.Size = new Size(335, 14);
			this.LblStatus.AutoSize = true;
			this.LblStatus.ForeColor = Color.White;
			this.LblStatus.Location = new Point(159, 32);
			this.BackColor = Color.SteelBlue;
			this.ClientSize = new Size(402, 57);
			this.ControlBox = false;
			this.Controls.Add(this.LblStatus);
			this.Controls.Add(this.progressbar);
			this.Name = "Form1";
			this.Opacity = 0.8;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Load += new EventHandler(Form1Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
