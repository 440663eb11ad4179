// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's own assembly throws NotImplementedException
// for Chart, ChartArea and Series. Only the members the code calls, doing plain work: the chart keeps its areas,
// legends, titles, series and points, and draws them simply (radar polygons, points, lines or bars, axes, labels, titles).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, Bright }
    public enum Docking { Top, Right, Bottom, Left }
    public enum SeriesChartType { Point = 0, Line = 3, Bar = 7, Radar = 25 }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    // Elements kept in order, found by index or by name; any change redraws the chart.
    public class ChartCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Chart Chart;

        public T this[string name]
        {
            get
            {
                T found = this.FirstOrDefault(e => e.Name == name);
                if (found == null) throw new ArgumentException("No chart element named '" + name + "'.");
                return found;
            }
        }

        protected override void InsertItem(int index, T item)
        {
            if (item is Series s) s.Points.Chart = Chart;
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Chart?.Invalidate();
        }
    }

    // Place of a chart area, in percent of the chart.
    public class ElementPosition
    {
        public ElementPosition(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        public Series Add(string name)
        {
            Series s = new Series { Name = name };
            Add(s);
            return s;
        }
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.LightGray;
    }

    public class Axis
    {
        // NaN: worked out from the points.
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; } = double.NaN;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public string Title { get; set; } = "";
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        // null: the whole chart.
        public ElementPosition Position { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { }
        public Legend(string name) { Name = name; }
        public Docking Docking { get; set; } = Docking.Right;
        public Color BackColor { get; set; } = Color.White;
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
    }

    public class Title : ChartNamedElement
    {
        public Title(string text, Docking docking, Font font, Color color)
        {
            Text = text; Docking = docking; Font = font; ForeColor = color;
        }
        public string Text { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public string Label { get; set; }
        // Empty: the series' colour.
        public Color Color { get; set; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Chart Chart;

        // A text x value becomes the point's axis label.
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint p = new DataPoint { YValues = yValue.Select(y => y == null || y is DBNull ? double.NaN : Convert.ToDouble(y)).ToArray() };
            if (xValue is string label) p.AxisLabel = label; else p.XValue = Convert.ToDouble(xValue);
            Add(p);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }
    }

    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public Series() { }
        public Series(string name) { Name = name; }
        // null: the first chart area.
        public string ChartArea { get; set; }
        // Empty: the palette's colour.
        public Color Color { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public string LegendText { get; set; }
        public int MarkerSize { get; set; } = 5;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public int BorderWidth { get; set; } = 1;
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();

        // Custom properties by name ("PolarDrawingStyle", "LabelStyle", ...).
        public string this[string name]
        {
            get { string v; return custom.TryGetValue(name, out v) ? v : null; }
            set { custom[name] = value; }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] bright = { Color.Green, Color.Blue, Color.Purple, Color.Lime, Color.Fuchsia, Color.Teal, Color.Yellow, Color.Gray, Color.Aqua, Color.Navy };

        public Chart()
        {
            ChartAreas.Chart = this; Legends.Chart = this; Titles.Chart = this; Series.Chart = this;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public ChartCollection<ChartArea> ChartAreas { get; } = new ChartCollection<ChartArea>();
        public ChartCollection<Legend> Legends { get; } = new ChartCollection<Legend>();
        public ChartCollection<Title> Titles { get; } = new ChartCollection<Title>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        Color ColorOf(Series s)
        {
            return s.Color.IsEmpty ? bright[Series.IndexOf(s) % bright.Length] : s.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            RectangleF r = ClientRectangle;
            foreach (Title t in Titles)
            {
                g.DrawString(t.Text, t.Font, new SolidBrush(t.ForeColor), new RectangleF(r.X, r.Y, r.Width, 24), new StringFormat { Alignment = StringAlignment.Center });
                r = new RectangleF(r.X, r.Y + 24, r.Width, r.Height - 24);
            }
            List<Series> shown = Series.Where(s => s.Enabled).ToList();
            if (Legends.Count > 0)
            {
                float x = r.X + 10;
                foreach (Series s in shown.Where(s => s.IsVisibleInLegend))
                {
                    string text = "■ " + (s.LegendText ?? s.Name);
                    g.DrawString(text, Font, new SolidBrush(ColorOf(s)), x, r.Y);
                    x += g.MeasureString(text, Font).Width + 10;
                }
                r = new RectangleF(r.X, r.Y + 20, r.Width, r.Height - 20);
            }
            foreach (ChartArea area in ChartAreas)
            {
                ElementPosition at = area.Position;
                RectangleF ar = at == null ? r : new RectangleF(r.X + r.Width * at.X / 100, r.Y + r.Height * at.Y / 100, r.Width * at.Width / 100, r.Height * at.Height / 100);
                ar = new RectangleF(ar.X + 50, ar.Y + 10, ar.Width - 65, ar.Height - 45);
                if (ar.Width >= 10 && ar.Height >= 10)
                    PaintArea(g, area, ar, shown.Where(s => (s.ChartArea ?? ChartAreas[0].Name) == area.Name).ToList());
            }
        }

        // Axes with their titles and labels, then each series: a radar polygon, points, lines or bars.
        void PaintArea(Graphics g, ChartArea area, RectangleF r, List<Series> shown)
        {
            // A series whose x values were text is drawn at 1, 2, 3, ...
            Func<Series, int, double> xOf = (s, i) => s.Points.Any(p => p.AxisLabel != "") ? i + 1 : s.Points[i].XValue;
            double[] xs = shown.SelectMany(s => s.Points.Select((p, i) => xOf(s, i))).DefaultIfEmpty(0).ToArray();
            double[] ys = shown.SelectMany(s => s.Points).SelectMany(p => p.YValues).Where(y => !double.IsNaN(y)).DefaultIfEmpty(0).ToArray();
            double pad = shown.Any(s => s.ChartType == SeriesChartType.Point) ? 0.05 : 0;
            double xmin = double.IsNaN(area.AxisX.Minimum) ? xs.Min() - 0.5 : area.AxisX.Minimum;
            double xmax = double.IsNaN(area.AxisX.Maximum) ? xs.Max() + 0.5 : area.AxisX.Maximum;
            double min = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, ys.Min()) : area.AxisY.Minimum;
            double max = double.IsNaN(area.AxisY.Maximum) ? ys.Max() : area.AxisY.Maximum;
            if (max <= min) max = min + 1;
            if (xmax <= xmin) xmax = xmin + 1;
            if (double.IsNaN(area.AxisX.Minimum)) xmin -= pad * (xmax - xmin);
            if (double.IsNaN(area.AxisX.Maximum)) xmax += pad * (xmax - xmin);
            if (double.IsNaN(area.AxisY.Minimum)) min -= pad * (max - min);
            if (double.IsNaN(area.AxisY.Maximum)) max += pad * (max - min);
            Brush labels = new SolidBrush(area.AxisX.LabelStyle.ForeColor), ylabels = new SolidBrush(area.AxisY.LabelStyle.ForeColor);
            bool radar = shown.Any(s => s.ChartType == SeriesChartType.Radar);
            float radius = Math.Min(r.Width, r.Height) / 2;
            PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            if (!radar)
            {
                g.FillRectangle(new SolidBrush(area.BackColor), r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                g.DrawString(area.AxisX.Title, Font, Brushes.Black, r.X + r.Width / 2, r.Bottom + 18);
                g.DrawString(area.AxisY.Title, Font, Brushes.Black, r.X - 48, r.Y + r.Height / 2);
                if (shown.All(s => s.Points.All(p => p.AxisLabel == "")))
                    for (int i = 0; i <= 4; i++)
                        g.DrawString((xmin + (xmax - xmin) * i / 4).ToString("0.##"), area.AxisX.LabelStyle.Font, labels, r.X + r.Width * i / 4 - 10, r.Bottom + 2);
            }
            for (int i = 0; i <= 4; i++)
            {
                float y = r.Bottom - r.Height * i / 4;
                if (!radar) g.DrawLine(new Pen(area.AxisY.MajorGrid.LineColor), r.X, y, r.Right, y);
                g.DrawString((min + (max - min) * i / 4).ToString("0.##"), area.AxisY.LabelStyle.Font, ylabels, radar ? c.X : r.X - 38, radar ? c.Y - radius * i / 4 : y - 6);
            }
            for (int k = 0; k < shown.Count; k++)
            {
                Series s = shown[k];
                Color color = ColorOf(s);
                Pen pen = new Pen(color, s.BorderWidth);
                int n = s.Points.Count;
                PointF[] pts = new PointF[n];
                for (int i = 0; i < n; i++)
                {
                    DataPoint p = s.Points[i];
                    double f = Math.Max(0, Math.Min(1, (p.YValues[0] - min) / (max - min)));
                    if (radar)
                    {
                        double a = -Math.PI / 2 + 2 * Math.PI * i / n;
                        PointF edge = new PointF(c.X + (float)(radius * Math.Cos(a)), c.Y + (float)(radius * Math.Sin(a)));
                        pts[i] = new PointF(c.X + (float)(f * radius * Math.Cos(a)), c.Y + (float)(f * radius * Math.Sin(a)));
                        if (k == 0)
                        {
                            g.DrawLine(Pens.LightGray, c, edge);
                            g.DrawString(p.AxisLabel, area.AxisX.LabelStyle.Font, labels, edge);
                        }
                        continue;
                    }
                    float x = r.X + (float)(r.Width * Math.Max(0, Math.Min(1, (xOf(s, i) - xmin) / (xmax - xmin)))), y = r.Bottom - (float)(f * r.Height);
                    pts[i] = new PointF(x, y);
                    Brush brush = new SolidBrush(p.Color.IsEmpty ? color : p.Color);
                    if (s.ChartType == SeriesChartType.Bar) g.FillRectangle(brush, x - r.Width / n / 4 + k * 3, y, r.Width / n / 2, r.Bottom - y);
                    if (s.ChartType == SeriesChartType.Point) g.FillEllipse(brush, x - s.MarkerSize / 2f, y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                    if (p.Label != null) g.DrawString(p.Label, Font, Brushes.Black, x + 4, y - 14);
                    if (k == 0) g.DrawString(p.AxisLabel, area.AxisX.LabelStyle.Font, labels, x, r.Bottom + 2);
                }
                if (n > 1 && radar) g.DrawPolygon(pen, pts);
                else if (n > 1 && s.ChartType == SeriesChartType.Line) g.DrawLines(pen, pts);
            }
        }
    }
}
