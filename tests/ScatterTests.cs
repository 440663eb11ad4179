using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Tests
{
    public class ScatterTests
    {
        static Chart Show(_3DView.Scatter scatter)
        {
            scatter.Show();
            Application.DoEvents();
            return (Chart)typeof(_3DView.Scatter).GetField("chart1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(scatter);
        }

        static string[] Points(Chart chart, string name)
        {
            return chart.Series.Single(s => s.Name == name).Points.Select(p => p.XValue + "," + p.YValues[0] + (p.Label == null ? "" : " " + p.Label)).ToArray();
        }

        // Startup2's job: the Balocations points, the 10-20 electrodes and each pair's segment, in the top (x, y), front (x, z) and side (y, z) views.
        [Fact]
        public void ScatterPlotsPointsElectrodesAndPairSegments()
        {
            TestDb.NewFolder();
            TestDb.Make("Balocations.db");
            TestDb.Run("Balocations.db", "INSERT INTO Balocations VALUES ('10A',-20,50,10),('14B',30,40,-5),('9A',-40,-20,30);"
                + "INSERT INTO TenTwenty VALUES (-30,80,20,'Fp1'),(0,0,90,'Cz');"
                + "INSERT INTO BAPair VALUES ('Coherence','10A-14B'),('Phase','9A-10A-Junc')");

            using (var scatter = new _3DView.Scatter())
            {
                Chart chart = Show(scatter);
                Assert.Equal(new[] { "-20,50", "30,40", "-40,-20" }, Points(chart, "Locations Top"));
                Assert.Equal(new[] { "-20,10", "30,-5", "-40,30" }, Points(chart, "Locations Front"));
                Assert.Equal(new[] { "50,10", "40,-5", "-20,30" }, Points(chart, "Locations Side"));
                Assert.Equal(new[] { "-30,80 Fp1", "0,0 Cz" }, Points(chart, "10-20 Top"));
                Assert.Equal(new[] { "80,20 Fp1", "0,90 Cz" }, Points(chart, "10-20 Side"));
                Assert.Equal(new[] { "-20,50", "30,40" }, Points(chart, "Coherence 10A-14B #6 Top"));
                Assert.Equal(new[] { "-40,30", "-20,10" }, Points(chart, "Phase 9A-10A-Junc #9 Front"));
                Assert.Equal(12, chart.Series.Count);
            }
        }

        // A database without the tables: each loader reports its SQL error and the window opens with nothing plotted.
        [Fact]
        public void MissingTablesAreReportedAndNothingIsPlotted()
        {
            TestDb.NewFolder();
            using (var scatter = new _3DView.Scatter())
            {
                Chart chart = null;
                string[] boxes = TestDb.WithMessageBoxes(() => chart = Show(scatter));
                Assert.Equal(3, boxes.Count(b => b.Contains("no such table")));
                Assert.Empty(chart.Series.SelectMany(s => s.Points));
            }
        }
    }
}
