// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's own assembly throws NotImplementedException
// for Chart, ChartArea and Series. Only the members the code calls, doing plain work: the chart keeps its areas,
// legends, titles, series and points, and draws them simply (radar polygons, lines or bars, axis labels, titles).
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
    public enum SeriesChartType { Line = 3, Bar = 7, Radar = 25 }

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
    }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; } = Color.White;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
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
            Chart?.Invalidate();
            return Count - 1;
        }
    }

    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();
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
            for (int i = 0; i < shown.Count && Legends.Count > 0; i++)
                g.DrawString("■ " + shown[i].Name, Font, new SolidBrush(bright[i % bright.Length]), r.X + 10 + 90 * i, r.Y);
            r = new RectangleF(r.X + 40, r.Y + 40, r.Width - 80, r.Height - 70);
            if (ChartAreas.Count == 0 || shown.Count == 0 || r.Width < 10 || r.Height < 10) return;
            ChartArea area = ChartAreas[0];
            double[] ys = shown.SelectMany(s => s.Points).SelectMany(p => p.YValues).Where(y => !double.IsNaN(y)).DefaultIfEmpty(0).ToArray();
            double min = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, ys.Min()) : area.AxisY.Minimum;
            double max = double.IsNaN(area.AxisY.Maximum) ? ys.Max() : area.AxisY.Maximum;
            if (max <= min) max = min + 1;
            Brush labels = new SolidBrush(area.AxisX.LabelStyle.ForeColor);
            for (int k = 0; k < shown.Count; k++)
            {
                Series s = shown[k];
                Pen pen = new Pen(bright[k % bright.Length], s.BorderWidth);
                int n = s.Points.Count;
                PointF[] pts = new PointF[n];
                for (int i = 0; i < n; i++)
                {
                    double f = Math.Max(0, Math.Min(1, (s.Points[i].YValues[0] - min) / (max - min)));
                    if (s.ChartType == SeriesChartType.Radar)
                    {
                        double a = -Math.PI / 2 + 2 * Math.PI * i / n, radius = Math.Min(r.Width, r.Height) / 2;
                        PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
                        PointF edge = new PointF(c.X + (float)(radius * Math.Cos(a)), c.Y + (float)(radius * Math.Sin(a)));
                        pts[i] = new PointF(c.X + (float)(f * radius * Math.Cos(a)), c.Y + (float)(f * radius * Math.Sin(a)));
                        if (k == 0)
                        {
                            g.DrawLine(Pens.LightGray, c, edge);
                            g.DrawString(s.Points[i].AxisLabel, area.AxisX.LabelStyle.Font, labels, edge);
                        }
                    }
                    else
                    {
                        float x = r.X + r.Width * (i + 0.5f) / n, y = r.Bottom - (float)(f * r.Height);
                        pts[i] = new PointF(x, y);
                        if (s.ChartType == SeriesChartType.Bar) g.FillRectangle(pen.Brush, x - r.Width / n / 4 + k * 3, y, r.Width / n / 2, r.Bottom - y);
                        if (k == 0) g.DrawString(s.Points[i].AxisLabel, area.AxisX.LabelStyle.Font, labels, x, r.Bottom + 2);
                    }
                }
                if (n > 1 && s.ChartType == SeriesChartType.Radar) g.DrawPolygon(pen, pts);
                else if (n > 1 && s.ChartType == SeriesChartType.Line) g.DrawLines(pen, pts);
            }
            g.DrawString(max.ToString("0.##"), area.AxisY.LabelStyle.Font, new SolidBrush(area.AxisY.LabelStyle.ForeColor), r.X - 38, r.Y);
            g.DrawString(min.ToString("0.##"), area.AxisY.LabelStyle.Font, new SolidBrush(area.AxisY.LabelStyle.ForeColor), r.X - 38, r.Bottom - 12);
        }
    }
}
