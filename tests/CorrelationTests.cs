using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Correlation;
using Xunit;

namespace Tests
{
    // Correlation.Coor2 as Selections opens it, on dblpr.sqlite made from data/schema/dblpr.sqlite.sql.
    public class CorrelationTests
    {
        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        static string[] Items(Coor2 f, string list)
        {
            return F<ListBox>(f, list).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        // CPU1 (MHL) has tags AB1..AB3, stored as AB.1..AB.3. At point n tag t has X = XF = t + n; Y = 2X (r = 1)
        // except at point 2, where Y = 1, 3, 2 (r = 0.5); YF falls as X rises (r = -1).
        static void MakeTags()
        {
            TestDb.NewFolder();
            TestDb.Make("dblpr.sqlite");
            var sql = new StringBuilder("INSERT INTO Data VALUES ('CPU1','MHL'),('CPU9','SKF');");
            sql.Append("INSERT INTO Cores (IP, Tag1, Tag2, Tag3) VALUES ('CPU1','AB1','AB2','AB3');");
            sql.Append("INSERT INTO ArrayData (tag) VALUES ('AB.1'),('AB.2'),('AB.3');");
            for (int n = 1; n <= 30; n++)
                for (int t = 1; t <= 3; t++)
                {
                    int y = n == 2 ? new[] { 1, 3, 2 }[t - 1] : 2 * (t + n);
                    sql.AppendFormat("INSERT INTO ArrayPoint{0} VALUES ('AB.{1}', {2}, {2});", n, t, t + n);
                    sql.AppendFormat("UPDATE ArrayData SET ArrayPoint{0}_Y = {1}, ArrayPoint{0}_YF = {2} WHERE tag = 'AB.{3}';", n, y, 10 - t, t);
                }
            TestDb.Run("dblpr.sqlite", sql.ToString());
        }

        static Coor2 OpenWithMhl()
        {
            Coor2 f = TestDb.Open<Coor2>(new Fenvetra.Selections(), "Correlation");
            F<RadioButton>(f, "MHL").PerformClick();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void MhlCpuListsItsCorrelationsAndAverages()
        {
            MakeTags();
            TestDb.Run("dblpr.sqlite", "INSERT INTO Data VALUES ('CPU2','MHL')");
            Coor2 f = OpenWithMhl();
            Assert.Equal(new[] { "CPU1", "CPU2" }, F<ListBox>(f, "LB1_CPUS").Items.Cast<string>());
            Assert.Equal("AB1;AB2;AB3", F<TextBox>(f, "TBoxIP1").Text);
            string[] pv = Items(f, "LB1_PV_CORR"), sv = Items(f, "LB1_SV_CORR");
            Assert.Equal(30, pv.Length);
            Assert.Equal("ArrayPoint1 - 1", pv[0]);
            Assert.Equal("ArrayPoint2 - 0.5", pv[1]);
            Assert.Equal("ArrayPoint30 - 1", pv[29]);
            Assert.All(sv.Select((s, i) => s == "ArrayPoint" + (i + 1) + " - -1"), Assert.True);
            Assert.Equal("0.98", F<TextBox>(f, "LB1_PT_CORR").Text);
            Assert.Equal("-1", F<TextBox>(f, "LB1_ST_CORR").Text);
            var chart = F<LightningChartUltimate>(f, "chart");
            Assert.Equal("CPU1", chart.Title.Text);
            Assert.Equal(new[] { 2.0, 3, 4 }, chart.ViewXY.FreeformPointLineSeries[0].Points.Select(p => p.X));
            Assert.Equal(new[] { 4.0, 6, 8 }, chart.ViewXY.FreeformPointLineSeries[0].Points.Select(p => p.Y));
            Assert.Equal(new[] { 9.0, 8, 7 }, chart.ViewXY.FreeformPointLineSeries[1].Points.Select(p => p.Y));
            // CPU2 (MHL) and CPU9 (SKF) have no Cores row: they list no tags.
            F<ListBox>(f, "LB1_CPUS").SelectedIndex = 1;
            Assert.Equal("", F<TextBox>(f, "TBoxIP1").Text);
            Assert.Empty(chart.ViewXY.FreeformPointLineSeries[0].Points);
            F<RadioButton>(f, "SKF").PerformClick();
            Application.DoEvents();
            Assert.Equal("CPU9", F<TextBox>(f, "txtPROVARR").Text);
            Assert.Equal("", F<TextBox>(f, "TBoxIP1").Text);
            f.Close();
        }

        [Fact]
        public void ChoosingAPointPlotsItAndTheMenuOpensOneFreqCorr()
        {
            MakeTags();
            Coor2 f = OpenWithMhl();
            F<ListBox>(f, "LB1_PV_CORR").SelectedIndex = 11;
            Assert.Equal(11, F<ListBox>(f, "LB1_SV_CORR").SelectedIndex);
            var chart = F<LightningChartUltimate>(f, "chart");
            var pv = chart.ViewXY.FreeformPointLineSeries[0];
            Assert.Equal(new[] { 13.0, 14, 15 }, pv.Points.Select(p => p.X));
            Assert.Equal(new[] { 26.0, 28, 30 }, pv.Points.Select(p => p.Y));
            Assert.Equal(new[] { 9.0, 8, 7 }, chart.ViewXY.FreeformPointLineSeries[1].Points.Select(p => p.Y));
            // Refresh fits the axes to the points; the mouse at the top right corner names the point (15, 30) of AB3.
            F<Button>(f, "refreshdata").PerformClick();
            Assert.Equal(30, chart.ViewXY.YAxes[0].Maximum);
            typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, chart.Width - 1, 0, 0) });
            Assert.Equal("Index: AB3\nArrayPoint12 - 1: 15.000 ; 30.000", chart.ViewXY.Annotations[0].Text);

            ToolStripMenuItem menu = F<ToolStripMenuItem>(f, "SaveGraficaMenuItem");
            menu.PerformClick();
            menu.PerformClick();
            FreqCorr[] opened = Application.OpenForms.OfType<FreqCorr>().ToArray();
            Assert.Single(opened);
            Assert.Equal("CPU1", opened[0].Text);
            DataGridView grid = TestDb.Find<DataGridView>(opened[0]).Single();
            Assert.Equal(30, grid.Rows.Count);
            Assert.Equal(new object[] { "ArrayPoint2", 0.5, -1.0 }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value is double d ? Math.Round(d, 6) : c.Value));
            opened[0].Close();
            f.Close();
        }

        // Analog signal data: ArrayPoint<n> holds 40 signals S1..S40 (not the usual 88) with X = k, XF = k; ArrayData rows of tipo ArrayPoint<n> give Y = 2k, YF = -k.
        [Fact]
        public void AnalogSignalDataCorrelatesRawAndFilteredApart()
        {
            TestDb.NewFolder();
            TestDb.Make("dblpr.sqlite");
            var sql = new StringBuilder("CREATE TEMP TABLE k AS WITH RECURSIVE c(k) AS (SELECT 1 UNION ALL SELECT k + 1 FROM c WHERE k < 40) SELECT k FROM c;");
            for (int n = 1; n <= 30; n++)
                sql.AppendFormat("INSERT INTO ArrayPoint{0} SELECT 'S' || k, k, k FROM k; INSERT INTO ArrayData (tag, Y, YF, tipo) SELECT 'S' || k, 2 * k, -k, 'ArrayPoint{0}' FROM k;", n);
            TestDb.Run("dblpr.sqlite", sql.ToString());
            Coor2 f = TestDb.Open<Coor2>(new Fenvetra.Selections(), "Correlation");
            F<RadioButton>(f, "ODTipo").PerformClick();
            Application.DoEvents();
            Assert.Equal(Enumerable.Range(1, 30).Select(n => "ArrayPoint" + n + " - 1"), Items(f, "LB1_PV_CORR"));
            Assert.Equal(Enumerable.Range(1, 30).Select(n => "ArrayPoint" + n + " - -1"), Items(f, "LB1_SV_CORR"));
            Assert.Equal("1", F<TextBox>(f, "LB1_PT_CORR").Text);
            Assert.Equal("-1", F<TextBox>(f, "LB1_ST_CORR").Text);
            Assert.False(F<ListBox>(f, "LB1_CPUS").Enabled);
            F<RadioButton>(f, "MHL").PerformClick();
            Application.DoEvents();
            Assert.Empty(Items(f, "LB1_PV_CORR"));
            Assert.True(F<ListBox>(f, "LB1_CPUS").Enabled);
            f.Close();
        }

        [Fact]
        public void ExportWritesBothTablesAndTheCorrelations()
        {
            MakeTags();
            Coor2 f = OpenWithMhl();
            string file = Path.Combine(Subsystem.Globals.dbPath, "corr.csv");
            TestDb.WithFileDialog(file, () => F<ToolStripMenuItem>(f, "exportarDatosCorr").PerformClick());
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(40, lines.Length);
            Assert.Equal("Nombre;" + string.Join(";", Enumerable.Range(1, 30).Select(n => "X_" + n + ";Y_" + n)), lines[0]);
            Assert.StartsWith("AB1;2;4;3;1;4;8;", lines[1]);
            Assert.Equal("SV" + new string(';', 60), lines[4]);
            Assert.StartsWith("AB3;4;7;5;7;6;7;", lines[7]);
            Assert.Equal(new[] { "Nombre;Correlacion", "PV;SV", "ArrayPoint1 - 1;ArrayPoint1 - -1", "ArrayPoint2 - 0.5;ArrayPoint2 - -1" }, lines.Skip(8).Take(4));
            f.Close();
        }
    }
}
