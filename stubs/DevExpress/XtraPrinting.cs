// Stand-in for DevExpress.XtraPrinting and DevExpress.Utils (DevExpress is not served by any registry): the members the code sets.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class Document
    {
        public int AutoFitToPagesWidth { get; set; }
    }

    public class PrintingSystemBase
    {
        public Document Document { get; } = new Document();
    }
}

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }

        public float X { get; set; }
        public float Y { get; set; }

        public static implicit operator PointFloat(PointF p) => new PointFloat(p.X, p.Y);
    }
}
