using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SummartCht;
using Xunit;

namespace Tests
{
    public class OverlayTests
    {
        // lpr_settings with axes CU, ZN, SN; samples S1, S2 (PROCESS) and X1, X2 (SID only, the last two tables).
        static Overlay Open()
        {
            TestDb.NewFolder();
            TestDb.Make("lpr_settings");
            string sample = " (MODEL TEXT, AVG_NA_123 REAL, AVG_FE REAL, VALUE REAL, CU REAL, ZN REAL, SN REAL);";
            TestDb.Run("lpr_settings",
                "ALTER TABLE LPR_TRAINING ADD CU REAL; ALTER TABLE LPR_TRAINING ADD ZN REAL; ALTER TABLE LPR_TRAINING ADD SN REAL;" +
                "ALTER TABLE LPR_10MIN ADD CU REAL; ALTER TABLE LPR_10MIN ADD ZN REAL; ALTER TABLE LPR_10MIN ADD SN REAL;" +
                "INSERT INTO LPR_TRAINING VALUES ('A7', '2', 1, 1, 1); INSERT INTO LPR_10MIN VALUES ('RED', '9', 1, 1, 1);" +
                "CREATE TABLE S1" + sample + "CREATE TABLE S2" + sample + "CREATE TABLE X1" + sample + "CREATE TABLE X2" + sample +
                "INSERT INTO S1 VALUES ('', 1.5, 2.0, 0.5, 1, NULL, 1), ('', -2.5, 1.0, -1.0, 1, 1, NULL), ('', 0.5, 0.2, 2.0, NULL, 1, 1)," +
                " ('LPR_10MIN', 0.25, 0.75, 0.5, 1, 1, 1), ('LPR_10MIN', -0.5, 0.5, 0.25, 1, NULL, 1);" +
                "INSERT INTO S2 VALUES ('', 0.5, 1.0, 1.0, 1, 1, 1), ('', 1.0, 0.5, 0.5, 1, 1, 1);" +
                "INSERT INTO X2 VALUES ('LPR_10MIN', 1.0, 3.0, 2.0, 1, 1, 1);");
            return TestDb.Open<Overlay>(new Fenvetra.Selections(), "Overlay");
        }

        static double[] Points(Overlay f, string series)
        {
            return TestDb.Find<Chart>(f).Single().Series[series].Points.Select(p => p.YValues[0]).ToArray();
        }

        static void Click(Overlay f, string text)
        {
            TestDb.Find<RadioButton>(f).Single(r => r.Text == text).PerformClick();
        }

        static void Pick(Overlay f, int sample)
        {
            CheckedListBox list = TestDb.Find<CheckedListBox>(f).Single();
            list.SetItemChecked(sample, true);
            list.SelectedIndex = sample;
        }

        [Fact]
        public void OpensWithTheFirstSampleDrawnAndRedrawsThePickedOne()
        {
            Overlay f = Open();
            Chart chart = TestDb.Find<Chart>(f).Single();
            Assert.Equal(new[] { "S1", "S2" }, TestDb.Find<CheckedListBox>(f).Single().Items.Cast<string>());
            Assert.Equal(new[] { "CU", "ZN", "SN" }, chart.Series["Máx"].Points.Select(p => p.AxisLabel));
            // RELATION: the NA extreme (larger |x| of MAX and MIN) and the other one, on every axis.
            Assert.Equal(new[] { -2.5, -2.5, -2.5 }, Points(f, "Máx"));
            Assert.Equal(new[] { 1.5, 1.5, 1.5 }, Points(f, "Min"));
            Assert.Equal("MIN_10MIN_A7_PROCESS2_S1_RELATION", chart.Titles[0].Text);
            Assert.Empty(Application.OpenForms.OfType<MessageForm>());

            Pick(f, 1);
            Assert.Equal(new[] { 1.0, 1.0, 1.0 }, Points(f, "Máx"));
            Assert.Equal(new[] { 0.5, 0.5, 0.5 }, Points(f, "Min"));
            Assert.Equal("MIN_10MIN_A7_PROCESS2_S2_RELATION", chart.Titles[0].Text);
            f.Close();
        }

        [Fact]
        public void CombDrawsFePerAxisAndFeNaDrawsValue()
        {
            Overlay f = Open();
            Click(f, "COMB");
            Assert.Equal(new[] { 2.0, 1.0, 2.0 }, Points(f, "Máx"));
            Assert.Equal(new[] { 1.0, 0.2, 0.2 }, Points(f, "Min"));
            Assert.EndsWith("_S1_COMB", TestDb.Find<Chart>(f).Single().Titles[0].Text);

            Click(f, "FE/NA");
            Assert.Equal(new[] { 2.0, 2.0, 2.0 }, Points(f, "Máx"));
            Assert.Equal(new[] { -1.0, -1.0, -1.0 }, Points(f, "Min"));
            Assert.EndsWith("_S1_FE/NA", TestDb.Find<Chart>(f).Single().Titles[0].Text);
            f.Close();
        }

        [Fact]
        public void SidListsEverySampleAndDrawsTheTenMinuteRows()
        {
            Overlay f = Open();
            Click(f, "SID");
            Assert.Equal(new[] { "S1", "S2", "X1", "X2" }, TestDb.Find<CheckedListBox>(f).Single().Items.Cast<string>());
            Assert.Equal(new[] { -0.5, -0.5, -0.5 }, Points(f, "Máx"));
            Assert.Equal(new[] { 0.25, 0.25, 0.25 }, Points(f, "Min"));
            Assert.Equal("MIN_10MIN_RED_PROCESS9_S1_RELATION", TestDb.Find<Chart>(f).Single().Titles[0].Text);

            Click(f, "COMB");
            Assert.Equal(new[] { 0.75, 0.75, 0.75 }, Points(f, "Máx"));
            Assert.Equal(new[] { 0.5, 0.75, 0.5 }, Points(f, "Min"));

            Pick(f, 3);
            Assert.Equal(new[] { 3.0, 3.0, 3.0 }, Points(f, "Máx"));

            Click(f, "PROCESS");
            Assert.Equal(2, TestDb.Find<CheckedListBox>(f).Single().Items.Count);
            Assert.Equal(new[] { 1.0, 0.2, 0.2 }, Points(f, "Min"));
            f.Close();
        }

        [Fact]
        public void PpbMarksTheSeriesAndTheScaleSetsTheAxis()
        {
            Overlay f = Open();
            Chart chart = TestDb.Find<Chart>(f).Single();
            Assert.Equal("PPM", chart.Series["Máx"]["MarkerStyle"]);
            Click(f, "PPB");
            Assert.Equal("PPB", chart.Series["Min"]["MarkerStyle"]);
            Assert.Equal(new[] { -2.5, -2.5, -2.5 }, Points(f, "Máx"));

            NumericUpDown[] scale = TestDb.Find<NumericUpDown>(f).ToArray();
            scale.Single(n => n.Maximum == 10).Value = 5;
            scale.Single(n => n.Minimum == -10).Value = -4.5m;
            Assert.Equal(5, chart.ChartAreas[0].AxisY.Maximum);
            Assert.Equal(-4.5, chart.ChartAreas[0].AxisY.Minimum);
            Assert.Equal("PPB", chart.Series["Máx"]["MarkerStyle"]);
            f.Close();
        }
    }
}
