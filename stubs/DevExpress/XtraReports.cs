// Stand-in for DevExpress.XtraReports.UI (DevExpress is not served by any registry): reports made of bands and
// controls, and a preview window that shows the header labels and, for each subreport, the rows of its data source.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.Sql;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl
    {
        public PointFloat LocationF { get; set; }
        public SizeF SizeF { get; set; } = new SizeF(100, 23);
        public Point Location
        {
            get { return new Point((int)LocationF.X, (int)LocationF.Y); }
            set { LocationF = new PointF(value.X, value.Y); }
        }
    }

    public class XRLabel : XRControl
    {
        public string Text { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    public class XRControlCollection : Collection<XRControl> { }

    public abstract class Band
    {
        public float HeightF { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
    }

    public class DetailBand : Band { }

    public class ReportHeaderBand : Band { }

    public class BandCollection : Collection<Band> { }

    public class XtraReport
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public BandCollection Bands { get; } = new BandCollection();
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystemBase();

        // The rows of the data source's query named DataMember.
        public DataTable Rows => (DataSource as SqlDataSource)?.Result.Tables[DataMember];
    }

    public class ReportPrintTool : IDisposable
    {
        readonly XtraReport report;
        Form preview;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        // Shows the report modally: header bands on top, then the detail bands, each control where the report puts it.
        public void ShowRibbonPreviewDialog()
        {
            preview = new Form { Text = "Print Preview", AutoScroll = true, ClientSize = new Size(1250, 600), BackColor = Color.White };
            float y = report.Margins.Top;
            foreach (Band band in report.Bands.OrderBy(b => b is ReportHeaderBand ? 0 : 1))
            {
                var subreports = band.Controls.OfType<XRSubreport>().OrderBy(s => s.LocationF.X).ToList();
                foreach (XRControl control in band.Controls)
                {
                    Control shown;
                    if (control is XRLabel label)
                        shown = new Label { Text = label.Text, ForeColor = label.ForeColor, Font = label.Font ?? preview.Font, Size = Size.Round(label.SizeF) };
                    else
                    {
                        int next = subreports.IndexOf((XRSubreport)control) + 1;
                        float right = next < subreports.Count ? subreports[next].LocationF.X : control.LocationF.X + 200;
                        shown = new DataGridView
                        {
                            DataSource = ((XRSubreport)control).ReportSource?.Rows,
                            ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                            Size = new Size((int)(right - control.LocationF.X) - 4, 480)
                        };
                    }
                    shown.Location = new Point(report.Margins.Left + (int)control.LocationF.X, (int)(y + control.LocationF.Y));
                    preview.Controls.Add(shown);
                }
                y += band.HeightF;
            }
            preview.ShowDialog();
        }

        public void Dispose()
        {
            preview?.Dispose();
        }
    }
}
