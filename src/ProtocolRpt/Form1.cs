/*
 * Builds a composite report when the form loads, shows it in a preview dialog, and then closes the
 * form. Three SQLite files under Globals.dbPath feed six subreports. FenvetraData is split by row
 * offset across xr1 to xr4, the whole Error table goes to xr5, and the warning and error counts go
 * to xr6. Each subreport gets its own SqlDataSource holding one named custom query, and that name
 * must match the report's DataMember. All six are placed side by side in the single detail band of
 * a landscape Letter master report, under a header with a title and a timestamp.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Subsystem;

namespace ProtocolRpt
{
    public partial class Form1 : Form
    {
        public Form1()
        {
 // InitializeComponent hooks Form1_Load to the Load event, where all of the report work is done.
 InitializeComponent(); }

        private void Form1_Load(object sender, EventArgs e)
        {
            // These file names are appended directly to Globals.dbPath, so dbPath must end with a
            // path separator to point at files inside that folder.
            string Protocol = "FenvetraData.sqlx";
            string Error = "Error.sqlx";
            string ErrorCount = "ErrorCount.sqlx";
            XtraReport1 xr1 = new XtraReport1();
            XtraReport2 xr2 = new XtraReport2();
            XtraReport3 xr3 = new XtraReport3();
            XtraReport4 xr4 = new XtraReport4();
            XtraReport5 xr5 = new XtraReport5();
            XtraReport6 xr6 = new XtraReport6();

            // This untyped master report only hosts the six subreports and has no data source of
            // its own.
            XtraReport xtraReport1 = new XtraReport();
            XRSubreport subreport1 = new XRSubreport();
            XRSubreport subreport2 = new XRSubreport();
            XRSubreport subreport3 = new XRSubreport();
            XRSubreport subreport4 = new XRSubreport();
            XRSubreport subreport5 = new XRSubreport();
            XRSubreport subreport6 = new XRSubreport();
            SQLiteConnectionParameters sqLiteConnectionsParameters = new SQLiteConnectionParameters(Globals.dbPath + Protocol, "");
            SQLiteConnectionParameters sqLiteConnectionsParameters1 = new SQLiteConnectionParameters(Globals.dbPath + Error, "");
            SQLiteConnectionParameters sqLiteConnectionsParameters2 = new SQLiteConnectionParameters(Globals.dbPath + ErrorCount, "");


            SqlDataSource sqlDataSource1 = new SqlDataSource(sqLiteConnectionsParameters);
            // Data sources 1 to 4 share one set of connection parameters that point at the
            // protocol file. Sources 5 and 6 read the Error and ErrorCount files.
            SqlDataSource sqlDataSource2 = new SqlDataSource(sqLiteConnectionsParameters);
            SqlDataSource sqlDataSource3 = new SqlDataSource(sqLiteConnectionsParameters);
            SqlDataSource sqlDataSource4 = new SqlDataSource(sqLiteConnectionsParameters);
            SqlDataSource sqlDataSource5 = new SqlDataSource(sqLiteConnectionsParameters1);
            SqlDataSource sqlDataSource6 = new SqlDataSource(sqLiteConnectionsParameters2);


            // SQLite's "LIMIT offset,count" form is used here, so 0,11 returns rows 0 to 10, and
            // the later queries continue at 11, 22 and 33.
            CustomSqlQuery customSqlQuery1 = new CustomSqlQuery
            {
                Name = "FenvetraData",
                Sql = "SELECT * from FenvetraData limit 0,11"
            };
            sqlDataSource1.Queries.Add(customSqlQuery1);


            // The schema is rebuilt from the query so that the report bindings can resolve the
            // columns. This requires the database file to be reachable at this point.
            sqlDataSource1.RebuildResultSchema();


            // The query name "Customer" is reused by sources 2 to 4. This works because names only
            // need to be unique within one data source.
            CustomSqlQuery customSqlQuery2 = new CustomSqlQuery
            {
                Name = "Customer",
                Sql = "select * from FenvetraData limit 11,11"

            };

            sqlDataSource2.Queries.Add(customSqlQuery2);

            sqlDataSource2.RebuildResultSchema();

            CustomSqlQuery customSqlQuery3 = new CustomSqlQuery
            {

                Name = "Customer",
                Sql = "select * from FenvetraData limit 22,11"
            };

            sqlDataSource3.Queries.Add(customSqlQuery3);

            sqlDataSource3.RebuildResultSchema();
            // A negative count means no upper limit in SQLite. With 40 rows, for example, xr4 gets
            // rows 33 to 39.
            CustomSqlQuery customSqlQuery4 = new CustomSqlQuery
            {

                Name = "Customer",
                Sql = "select * from FenvetraData limit 33,-1"

            };

            sqlDataSource4.Queries.Add(customSqlQuery4);

            sqlDataSource4.RebuildResultSchema();


            CustomSqlQuery customSqlQuery5 = new CustomSqlQuery
            {

                Name = "Error",

                Sql = "select * from Error"

            };

            sqlDataSource5.Queries.Add(customSqlQuery5);

            sqlDataSource5.RebuildResultSchema();



            // Only these two columns are exposed to xr6.
            CustomSqlQuery customSqlQuery6 = new CustomSqlQuery
            {

                Name = "Error",

                Sql = "select WarningCount,ErrorCount from ErrorCount"

            };

            sqlDataSource6.Queries.Add(customSqlQuery6);

            sqlDataSource6.RebuildResultSchema();

            // Each DataMember must equal the Name of the query inside its data source.
            xr1.DataSource = sqlDataSource1;
            xr1.DataMember = "FenvetraData";


            xr2.DataSource = sqlDataSource2;
            xr2.DataMember = "Customer";



            xr3.DataSource = sqlDataSource3;
            xr3.DataMember = "Customer";



            xr4.DataSource = sqlDataSource4;
            xr4.DataMember = "Customer";

            xr5.DataSource = sqlDataSource5;
            xr5.DataMember = "Error";

            xr6.DataSource = sqlDataSource6;
            xr6.DataMember = "Error";

            subreport1.ReportSource = xr1;
            subreport2.ReportSource = xr2;
            subreport3.ReportSource = xr3;
            subreport4.ReportSource = xr4;
            subreport5.ReportSource = xr5;
            subreport6.ReportSource = xr6;

            // With no data source, the master report treats itself as having one record, so this
            // band and its subreports print once.
            DetailBand detailBands = new DetailBand();
            detailBands.HeightF = 24;
            xtraReport1.Bands.Add(detailBands);

            xtraReport1.Landscape = true;
            // The output is scaled to a single page width rather than split across pages.
            // Landscape Letter with these margins leaves 1100 − 50 − 50 = 1000 hundredths of an
            // inch.
            xtraReport1.PrintingSystem.Document.AutoFitToPagesWidth = 1;
            xtraReport1.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            xtraReport1.Margins.Bottom = 25;
            xtraReport1.Margins.Top = 25;
            xtraReport1.Margins.Right = 50;
            xtraReport1.Margins.Left = 50;

            // The X offsets 10, 160, 310, 510, 710 and 915 give column pitches of 150, 150, 200,
            // 200 and 205.
            subreport1.Location = new System.Drawing.Point(10, 0);
            detailBands.Controls.Add(subreport1);

            subreport2.Location = new System.Drawing.Point(160, 0);
            detailBands.Controls.Add(subreport2);

            subreport3.Location = new System.Drawing.Point(310, 0);
            detailBands.Controls.Add(subreport3);

            subreport4.Location = new System.Drawing.Point(510, 0);
            detailBands.Controls.Add(subreport4);

            subreport5.Location = new System.Drawing.Point(710, 0);
            detailBands.Controls.Add(subreport5);

            subreport6.Location = new System.Drawing.Point(915, 0);
            detailBands.Controls.Add(subreport6);

            ReportHeaderBand header = new ReportHeaderBand();
            header.HeightF = 25;

            XRLabel lbl1 = new XRLabel();
            XRLabel lbl2 = new XRLabel();
            lbl1.Text = "Fenvetra Output";
            lbl1.ForeColor = System.Drawing.Color.Gray;
            lbl1.SizeF = new SizeF(400, 24);
            lbl1.LocationF = new PointF(0, 0);
            lbl1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);

            // The timestamp is taken once, when the report is built, and formatted in the current
            // culture.
            lbl2.Text = System.DateTime.Now.ToString();
            lbl2.ForeColor = System.Drawing.Color.Gray;
            lbl2.SizeF = new SizeF(225, 24);
            lbl2.LocationF = new PointF(825, 0);
            lbl2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);

            header.Controls.Add(lbl1);
            header.Controls.Add(lbl2);

            xtraReport1.Bands.Add(header);

            // The preview dialog is modal. The using block disposes the print tool only after the
            // user closes the preview.
            using (ReportPrintTool reportPrintTool = new ReportPrintTool(xtraReport1))
            {

                reportPrintTool.ShowRibbonPreviewDialog();
            }

            // Closing the main form passed to Application.Run ends the application.
            Close();
        }
    }
    }
