using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Subsystem;

namespace _3DView
{
    // 3-D scatter of brain locations loaded by Subsystem.Data: the Balocations points, the 10-20 electrodes and the
    // Brodmann-area pairs (a segment between their two locations), each drawn in three views: top, front and side.
    public class Scatter : Form
    {
        private Chart chart1;
        private Data data = new Data();
        private static readonly string[] views = { "Top", "Front", "Side" };

        public Scatter()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chart1 = new Chart();
            this.chart1.Dock = DockStyle.Fill;
            for (int i = 0; i < views.Length; i++)
            {
                ChartArea area = new ChartArea(views[i]);
                area.Position = new ElementPosition(i * 33, 8, 33, 90);
                area.AxisX.Title = views[i] == "Side" ? "y" : "x";
                area.AxisY.Title = views[i] == "Top" ? "y" : "z";
                this.chart1.ChartAreas.Add(area);
            }
            this.chart1.Legends.Add(new Legend { Docking = Docking.Top });
            this.Controls.Add(this.chart1);
            this.ClientSize = new Size(1200, 450);
            this.Text = "3D View";
            this.Load += new EventHandler(this.Scatter_Load);
        }

        private void Scatter_Load(object sender, EventArgs e)
        {
            string db = Globals.dbPath + "Balocations.db";

            Series[] points = AddSeries("Locations", SeriesChartType.Point, Color.Blue);
            foreach (XYZ p in data.GetSqlList(db, "SELECT x, y, z FROM Balocations"))
                AddPoint(points, p.X, p.Y, p.Z, p.Col, null);

            Series[] electrodes = AddSeries("10-20", SeriesChartType.Point, Color.Red);
            foreach (TenTwenty t in data.Get1020(db, "SELECT x, y, z, Loc FROM TenTwenty"))
                AddPoint(electrodes, t.x, t.y, t.z, null, t.Loc);

            // a pair's Location names its two ends, "10A-14B"
            List<BAPair> pairs = data.GetPairList(db, "SELECT Type, Location FROM BAPair");
            foreach (BAPair p in pairs)
            {
                string[] ends = p.Location.Split('-');
                p.Location1 = ends[0];
                p.Location2 = ends.Length > 1 ? ends[1] : null;
            }
            foreach (BAPair p in data.GetPairCord(db, pairs))
            {
                p.SeriesIndex = chart1.Series.Count;
                Series[] segment = AddSeries(p.Type + " " + p.Location + " #" + p.SeriesIndex, SeriesChartType.Line, Color.Green);
                AddPoint(segment, p.X, p.Y, p.Z, p.Col, null);
                AddPoint(segment, p.X2, p.Y2, p.Z2, p.Col, null);
            }
        }

        // one series per view, shown once in the legend
        private Series[] AddSeries(string name, SeriesChartType type, Color color)
        {
            Series[] series = new Series[views.Length];
            for (int i = 0; i < views.Length; i++)
            {
                series[i] = new Series(name + " " + views[i]) { ChartArea = views[i], ChartType = type, Color = color, IsVisibleInLegend = i == 0, LegendText = name, MarkerSize = 7 };
                chart1.Series.Add(series[i]);
            }
            return series;
        }

        // top view (x, y), front view (x, z), side view (y, z)
        private void AddPoint(Series[] series, double x, double y, double z, string col, string label)
        {
            double[][] xy = { new[] { x, y }, new[] { x, z }, new[] { y, z } };
            for (int i = 0; i < views.Length; i++)
            {
                DataPoint point = new DataPoint(xy[i][0], xy[i][1]) { Label = label };
                if (!string.IsNullOrEmpty(col)) point.Color = Color.FromName(col);
                series[i].Points.Add(point);
            }
        }
    }
}
