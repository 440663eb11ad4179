// Stand-in for Arction LightningChart (no registry serves it): only the members the code calls, doing plain work.
// The chart keeps what it is given (points, titles, ranges, annotation texts), draws the points simply,
// finds the stored point nearest to a pixel and shows the framework's print preview of what it draws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Arction.WinForms.Charting.Annotations;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.ViewXY;
using Arction.WinForms.Charting.Views;
using XY = Arction.WinForms.Charting.Views.ViewXY.ViewXY;

namespace Arction.WinForms.Charting
{
    public enum ColorTheme { LightGray }
    public enum GradientFill { Cylindrical }
    public enum GradientFillPoint { Left_Light }
    public enum Shape { Down_Triangle }

    public class Caption
    {
        public string Text { get; set; } = "";
    }

    public class PointDoubleXY
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class Fill
    {
        public Color Color { get; set; } = Color.White;
        public Color GradientColor { get; set; } = Color.White;
        public GradientFill GradientFill { get; set; }

        internal void Paint(Graphics g, RectangleF r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var b = new LinearGradientBrush(r, Color, GradientColor, LinearGradientMode.Vertical)) g.FillRectangle(b, r);
        }
    }

    public class LightningChartUltimate : Control
    {
        int updates;

        public LightningChartUltimate(string name)
        {
            Name = name;
            ViewXY = new XY(this);
            DoubleBuffered = true;
        }

        public ColorTheme ColorTheme { get; set; }
        public XY ViewXY { get; }
        public Caption Title { get; } = new Caption();

        public void BeginUpdate() { updates++; }

        public void EndUpdate()
        {
            if (--updates > 0) return;
            updates = 0;
            Invalidate();
        }

        // The framework's print preview of what the chart draws.
        public void PrintPreview()
        {
            using (var doc = new PrintDocument())
            using (var dlg = new PrintPreviewDialog())
            {
                doc.PrintPage += (s, e) => Draw(e.Graphics, e.MarginBounds);
                dlg.Document = doc;
                dlg.ShowDialog(this);
            }
        }

        protected override void OnPaint(PaintEventArgs e) { Draw(e.Graphics, ClientRectangle); }

        // The graph area inside bounds: room left for the title and the axis texts.
        internal static Rectangle Graph(Rectangle bounds) { return Rectangle.FromLTRB(bounds.Left + 50, bounds.Top + 30, bounds.Right - 20, bounds.Bottom - 40); }

        void Draw(Graphics g, Rectangle bounds)
        {
            Rectangle r = Graph(bounds);
            g.FillRectangle(Brushes.LightGray, bounds);
            g.DrawString(Title.Text, Font, Brushes.Black, bounds.Left + bounds.Width / 2 - g.MeasureString(Title.Text, Font).Width / 2, bounds.Top + 8);
            if (r.Width <= 0 || r.Height <= 0) return;
            ViewXY.GraphBackground.Paint(g, r);
            g.DrawRectangle(Pens.Black, r);
            AxisX ax = ViewXY.XAxes[0];
            AxisY ay = ViewXY.YAxes[0];
            g.DrawString(ax.Minimum.ToString("0.###"), Font, Brushes.Black, r.Left, r.Bottom + 2);
            g.DrawString(ax.Maximum.ToString("0.###"), Font, Brushes.Black, r.Right - 30, r.Bottom + 2);
            g.DrawString(ax.Title.Text, Font, Brushes.Black, r.Left + r.Width / 2 - 30, r.Bottom + 20);
            g.DrawString(ay.Minimum.ToString("0.###"), Font, Brushes.Black, bounds.Left + 2, r.Bottom - 12);
            g.DrawString(ay.Maximum.ToString("0.###"), Font, Brushes.Black, bounds.Left + 2, r.Top);
            g.DrawString(ay.Title.Text, Font, Brushes.Black, bounds.Left + 2, r.Top + r.Height / 2);
            g.SetClip(r);
            foreach (FreeformPointLineSeries s in ViewXY.FreeformPointLineSeries) if (s.Visible) s.Draw(g, r);
            g.ResetClip();
            foreach (AnnotationXY a in ViewXY.Annotations) if (a.Visible) a.Draw(g, r, Font);
        }
    }
}

namespace Arction.WinForms.Charting.Views
{
    public enum CoordinateSystem { RelativeCoordinatesToTarget }
}

namespace Arction.WinForms.Charting.Views.ViewXY
{
    public class ViewXY
    {
        internal readonly LightningChartUltimate Chart;

        internal ViewXY(LightningChartUltimate chart) { Chart = chart; }

        public Fill GraphBackground { get; } = new Fill();
        public List<AxisX> XAxes { get; } = new List<AxisX> { new AxisX() };
        public List<AxisY> YAxes { get; } = new List<AxisY> { new AxisY() };
        public LegendBoxXY LegendBox { get; } = new LegendBoxXY();
        public List<FreeformPointLineSeries> FreeformPointLineSeries { get; } = new List<FreeformPointLineSeries>();
        public List<AnnotationXY> Annotations { get; } = new List<AnnotationXY>();

        // Sets each axis to the range of the visible points drawn against it.
        public void ZoomToFit()
        {
            var shown = FreeformPointLineSeries.Where(s => s.Visible).ToList();
            foreach (AxisX a in XAxes) a.Fit(shown.Where(s => s.AxisX == a).SelectMany(s => s.Points).Select(p => p.X));
            foreach (AxisY a in YAxes) a.Fit(shown.Where(s => s.AxisY == a).SelectMany(s => s.Points).Select(p => p.Y));
            Chart.Invalidate();
        }
    }
}

// Imported by metricsplus.Raw, which uses nothing from them.
namespace Arction.WinForms.Charting.Views.ViewPolar
{
    public class ViewPolar { }
}

namespace Arction.WinForms.Charting.Views.ViewSmith
{
    public class ViewSmith { }
}

namespace Arction.WinForms.Charting.ViewXY
{
    public enum LegendBoxLayout { Flexible }

    public class LegendBoxXY
    {
        public LegendBoxLayout Layout { get; set; }
        public bool Visible { get; set; } = true;
    }
}

namespace Arction.WinForms.Charting.Axes
{
    public enum XAxisScrollMode { None }
    public enum AxisValueType { Number }

    public class GridOptions
    {
        public bool Visible { get; set; }
    }

    public class Axis
    {
        public double Minimum { get; private set; }
        public double Maximum { get; private set; } = 10;
        public AxisValueType ValueType { get; set; }
        public Caption Title { get; } = new Caption();

        public void SetRange(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        // The pixel of value v when Minimum..Maximum spans the pixels from..to.
        internal float Map(double v, float from, float to) { return (float)(from + (v - Minimum) / (Maximum - Minimum) * (to - from)); }

        internal void Fit(IEnumerable<double> values)
        {
            double[] v = values.ToArray();
            if (v.Length > 0) SetRange(v.Min(), v.Max() > v.Min() ? v.Max() : v.Min() + 1);
        }
    }

    public class AxisX : Axis
    {
        public XAxisScrollMode ScrollMode { get; set; }
    }

    public class AxisY : Axis
    {
        public GridOptions MinorGrid { get; } = new GridOptions();
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public struct SeriesPoint
    {
        public double X;
        public double Y;
    }

    public class PointShapeStyle
    {
        public Color Color1 { get; set; } = Color.White;
        public Color Color2 { get; set; } = Color.Black;
        public Shape Shape { get; set; }
        public float BorderWidth { get; set; } = 1;
        public float Width { get; set; } = 5;
        public float Height { get; set; } = 5;
        public GradientFillPoint GradientFill { get; set; }
    }

    public class FreeformPointLineSeries
    {
        readonly XY view;
        internal readonly AxisX AxisX;
        internal readonly AxisY AxisY;

        public FreeformPointLineSeries(XY view, AxisX axisX, AxisY axisY)
        {
            this.view = view;
            AxisX = axisX;
            AxisY = axisY;
        }

        public bool LineVisible { get; set; } = true;
        public bool PointsVisible { get; set; }
        public PointShapeStyle PointStyle { get; } = new PointShapeStyle();
        public bool MouseInteraction { get; set; } = true;
        public Caption Title { get; } = new Caption();
        bool visible = true;
        SeriesPoint[] points = new SeriesPoint[0];

        // The chart draws again when the points or their visibility change.
        public bool Visible { get { return visible; } set { visible = value; view.Chart.Invalidate(); } }
        public SeriesPoint[] Points { get { return points; } set { points = value; view.Chart.Invalidate(); } }

        public void Clear() { Points = new SeriesPoint[0]; }

        // The stored point nearest to pixel (x, y) of the chart, in axis values, and its index; false when there are no points.
        public bool SolveNearestDataPointByCoord(int x, int y, out double nearestX, out double nearestY, out int index)
        {
            Rectangle r = LightningChartUltimate.Graph(view.Chart.ClientRectangle);
            double best = double.MaxValue;
            nearestX = nearestY = 0;
            index = -1;
            for (int i = 0; i < Points.Length; i++)
            {
                PointF p = Pixel(Points[i], r);
                double d = (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y);
                if (d >= best) continue;
                best = d;
                index = i;
                nearestX = Points[i].X;
                nearestY = Points[i].Y;
            }
            return index >= 0;
        }

        PointF Pixel(SeriesPoint p, Rectangle r) { return new PointF(AxisX.Map(p.X, r.Left, r.Right), AxisY.Map(p.Y, r.Bottom, r.Top)); }

        // Each point as a triangle pointing down (Color1 to Color2 from the left), joined by lines when LineVisible.
        internal void Draw(Graphics g, Rectangle r)
        {
            PointF[] px = Points.Select(p => Pixel(p, r)).ToArray();
            if (LineVisible && px.Length > 1) using (var pen = new Pen(PointStyle.Color2)) g.DrawLines(pen, px);
            if (!PointsVisible) return;
            float w = PointStyle.Width / 2, h = PointStyle.Height / 2;
            using (var pen = new Pen(PointStyle.Color2, PointStyle.BorderWidth))
                foreach (PointF p in px)
                {
                    PointF[] t = { new PointF(p.X - w, p.Y - h), new PointF(p.X + w, p.Y - h), new PointF(p.X, p.Y + h) };
                    using (var b = new LinearGradientBrush(new RectangleF(p.X - w, p.Y - h, 2 * w, 2 * h), PointStyle.Color1, PointStyle.Color2, LinearGradientMode.Horizontal)) g.FillPolygon(b, t);
                    g.DrawPolygon(pen, t);
                }
        }
    }
}

namespace Arction.WinForms.Charting.Annotations
{
    public enum AnnotationTargetCoordinates { AxisValues }
    public enum AnnotationStyle { Rectangle }

    public class AnnotationXY
    {
        readonly AxisX axisX;
        readonly AxisY axisY;

        public AnnotationXY(XY view, AxisX axisX, AxisY axisY)
        {
            this.axisX = axisX;
            this.axisY = axisY;
        }

        public AnnotationTargetCoordinates TargetCoordinateSystem { get; set; }
        public bool Visible { get; set; } = true;
        public bool MouseInteraction { get; set; } = true;
        public AnnotationStyle Style { get; set; }
        public CoordinateSystem LocationCoordinateSystem { get; set; }
        public PointDoubleXY LocationRelativeOffset { get; } = new PointDoubleXY();
        public PointDoubleXY TargetAxisValues { get; } = new PointDoubleXY();
        public Fill Fill { get; } = new Fill();
        public string Text { get; set; } = "";

        // A rectangle holding Text, offset in pixels from the target point, with a line to it.
        internal void Draw(Graphics g, Rectangle r, Font font)
        {
            float x = axisX.Map(TargetAxisValues.X, r.Left, r.Right), y = axisY.Map(TargetAxisValues.Y, r.Bottom, r.Top);
            SizeF size = g.MeasureString(Text, font);
            var box = new RectangleF(x + (float)LocationRelativeOffset.X, y + (float)LocationRelativeOffset.Y - size.Height, size.Width, size.Height);
            g.DrawLine(Pens.Black, x, y, box.X, box.Bottom);
            Fill.Paint(g, box);
            g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
            g.DrawString(Text, font, Brushes.Black, box.Location);
        }
    }
}
