using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Tests
{
    // Polar view (Radar1.polarview) and its Compare window (Radar1.View2), opened from Selections' button.
    public class PolarviewTests
    {
        // db1: stores North (stations S1..S3), South (S1) and West (S4, no rows); staff Ann (S1, S2) and Bob (S3); lines L01..L12 read
        // channel ampk, L01 also amp2; a store named "S 2" (Filtered keeps stations named in db1's amp column).
        // Values (stt spelled "S 1" as polarview asks for it): Line1 amp at S1 = n (cam1) and n + 2 (cam2), S2 = 10n, S3 = 100 + n;
        // Line2 amp2 = 2n, 3n, 4n; avgamp / avgamp2 = Line1 / Line2 + 1000.
        static void MakeDb()
        {
            TestDb.NewFolder();
            TestDb.Make("db1");
            string sql = "INSERT INTO info VALUES (1, 'First'), (2, 'First avg'), (3, 'Second'), (4, 'Second avg');" +
                "INSERT INTO db1 VALUES ('North', 'Ann', 'S1', NULL), ('North', 'Ann', 'S2', NULL), ('North', 'Bob', 'S3', NULL), ('South', 'Bob', 'S1', NULL), ('S 2', NULL, NULL, NULL), ('West', NULL, 'S4', NULL), ('amp2', NULL, NULL, 'L01');";
            for (int k = 1; k <= 12; k++) sql += "INSERT INTO db1 VALUES ('amp" + k + "', NULL, NULL, 'L" + k.ToString("00") + "');";
            sql += Rows("amp", "S 1", "cam1", n => n) + Rows("amp", "S 1", "cam2", n => n + 2) + Rows("amp", "S 2", "cam1", n => 10 * n) + Rows("amp", "S 3", "cam1", n => 100 + n);
            sql += Rows("amp2", "S 1", "cam1", n => 2 * n) + Rows("amp2", "S 2", "cam1", n => 3 * n) + Rows("amp2", "S 3", "cam1", n => 4 * n);
            sql += "INSERT INTO avgamp SELECT stt, obj" + Cols("+ 1000") + " FROM amp; INSERT INTO avgamp2 SELECT stt, obj" + Cols("+ 1000") + " FROM amp2;";
            TestDb.Run("db1", sql);
        }

        static string Rows(string table, string stt, string obj, Func<int, int> value)
        {
            return "INSERT INTO " + table + " VALUES ('" + stt + "', '" + obj + "'" + string.Concat(Enumerable.Range(1, 12).Select(n => ", " + value(n))) + ");";
        }

        static string Cols(string op)
        {
            return string.Concat(Enumerable.Range(1, 12).Select(n => ", amp" + n + " " + op));
        }

        static Radar1.polarview Open()
        {
            MakeDb();
            return TestDb.Open<Radar1.polarview>(new Fenvetra.Selections(), "Polar view");
        }

        static void Click(Form f, string text)
        {
            TestDb.Find<RadioButton>(f).First(r => r.Text == text).PerformClick();
            Application.DoEvents();
        }

        static DataTable Grid(Form f)
        {
            return (DataTable)TestDb.Find<DataGridView>(f).First().DataSource;
        }

        // The values of one column, top to bottom.
        static string Col(DataTable t, string name)
        {
            return string.Join(" ", t.Rows.Cast<DataRow>().Select(r => r[name]));
        }

        static string Points(Series s)
        {
            return string.Join(" ", s.Points.Select(p => p.AxisLabel + "=" + p.YValues[0]));
        }

        [Fact]
        public void StoreTableAveragesEachStationsLines()
        {
            var f = Open();
            Click(f, "Amp");
            Click(f, "Store");
            DataTable t = Grid(f);
            // North's stations; each line averages its channels, each station its cameras; Amp leaves out the last two lines.
            Assert.Equal("stt obj L01 L02 L03 L04 L05 L06 L07 L08 L09 L10", string.Join(" ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            Assert.Equal("S1 S2 S3", Col(t, "stt"));
            Assert.Equal("2.5 15 101.5", Col(t, "L01"));
            Assert.Equal("3 20 102", Col(t, "L02"));
            Assert.Equal("11 100 110", Col(t, "L10"));
            Assert.Equal("From North", TestDb.Find<TextBox>(f).First(x => x.Name == "cboasset").Text);

            var lst = TestDb.Find<ListBox>(f).First(l => l.Name == "lstcheck");
            lst.SelectedIndex = lst.FindStringExact("South");
            Application.DoEvents();
            t = Grid(f);
            Assert.Equal("S1", Col(t, "stt"));
            Assert.Equal("5", Col(t, "L04"));
            lst.SelectedIndex = lst.FindStringExact("West");
            Application.DoEvents();
            Assert.Equal("NaN", Col(Grid(f), "L04"));
            f.Dispose();
        }

        [Fact]
        public void ChartDrawsALineOfStationsPerChannelGroup()
        {
            var f = Open();
            Click(f, "Amp");
            Click(f, "Store");
            Click(f, "Chart");
            Chart chart = TestDb.Find<Chart>(f).First();
            Assert.True(chart.Visible);
            Assert.Equal(10, chart.Series.Count);
            Click(f, "Line1");
            Click(f, "Radar");
            Assert.True(chart.Visible);
            Assert.Equal("Polar view - Amp - Line1: First", f.Text);
            Assert.Equal("From North", chart.Titles[0].Text);
            Assert.Equal(10, chart.Series.Count);
            Assert.Equal("L03", chart.Series[2].Name);
            Assert.Equal("S1=4 S2=30 S3=103", Points(chart.Series[2]));
            Assert.Equal(SeriesChartType.Radar, chart.Series[2].ChartType);
            Assert.Equal("Marker", chart.Series[2]["RadarDrawingStyle"]);

            Click(f, "Area");
            Assert.Equal(SeriesChartType.Line, chart.Series[0].ChartType);
            Assert.Equal("S1=2.5 S2=15 S3=101.5", Points(chart.Series[0]));
            TestDb.Find<CheckBox>(f).First(c => c.Text == "Y range").Checked = true;
            Assert.Equal(-5, chart.ChartAreas[0].AxisY.Minimum);
            Assert.Equal(5, chart.ChartAreas[0].AxisY.Maximum);
            TestDb.Find<NumericUpDown>(f).First(n => n.Name == "numareayax").Value = 8;
            Assert.Equal(8, chart.ChartAreas[0].AxisY.Maximum);

            var lines = TestDb.Find<CheckedListBox>(f).First();
            lines.SetItemChecked(1, false);
            lines.SelectedIndex = 1;
            Assert.False(chart.Series[1].Enabled);
            Assert.True(chart.Series[2].Enabled);
            f.Dispose();
        }

        [Fact]
        public void CompareShowsBothLinesAndTheFiveNumberSummaryOfALine()
        {
            var f = Open();
            Click(f, "Amp");
            Click(f, "Store");
            Click(f, "Chart");
            Click(f, "Area");
            var lines = TestDb.Find<CheckedListBox>(f).First();
            lines.SetItemChecked(4, false);
            TestDb.Find<Button>(f).First(b => b.Text == "Compare").PerformClick();
            Application.DoEvents();
            var v = Application.OpenForms.OfType<Radar1.View2>().Last();
            Assert.Equal("From North", v.Text);
            Chart first = TestDb.Find<Chart>(v).First(c => c.Name == "chart1"), second = TestDb.Find<Chart>(v).First(c => c.Name == "chart2");
            Assert.Equal("Line1: First", first.Titles[0].Text);
            Assert.Equal("Line2: Second", second.Titles[0].Text);
            Assert.Equal(10, second.Series.Count);
            Assert.Equal(SeriesChartType.Line, first.Series[2].ChartType);
            Assert.Equal("S1=4 S2=30 S3=103", Points(first.Series[2]));
            Assert.Equal("S1=6 S2=9 S3=12", Points(second.Series[2]));
            Assert.False(second.Series[4].Enabled);
            Assert.True(double.IsNaN(first.ChartAreas[0].AxisY.Maximum));

            // L03: Line1 4, 30, 103 and Line2 6, 9, 12; quartiles as MathNet takes them.
            var list = TestDb.Find<ListBox>(v).First();
            list.SelectedIndex = list.FindStringExact("L03");
            Application.DoEvents();
            Func<string, string> box = name => TestDb.Find<TextBox>(v).First(x => x.Name == name).Text;
            Assert.Equal("4 8.33 30 90.83 103", string.Join(" ", new[] { "txt_Min", "txt_LowerQ", "txt_Mid", "txt_UpperQ", "txt_Max" }.Select(box)));
            Assert.Equal("6 6.5 9 11.5 12", string.Join(" ", new[] { "txt_Min1", "txt_LowerQ1", "txt_Mid1", "txt_UpperQ1", "txt_Max1" }.Select(box)));
            Chart bars = TestDb.Find<Chart>(v).First(c => c.Name == "chart4");
            Assert.Equal("Min=6 LowerQ=6.5 Mid=9 UpperQ=11.5 Max=12", Points(bars.Series[1]));
            v.Dispose();
            f.Dispose();
        }

        [Fact]
        public void StaffLine2AvgAndFilteredPickTheirRows()
        {
            var f = Open();
            Click(f, "Avg");
            Click(f, "Staff");
            var lst = TestDb.Find<ListBox>(f).First(l => l.Name == "lstcheck");
            lst.SelectedIndex = lst.FindStringExact("Ann");
            Application.DoEvents();
            DataTable t = Grid(f);
            // Ann's stations; Avg shows all twelve lines.
            Assert.Equal("S1 S2", Col(t, "stt"));
            Assert.Equal("12 110", Col(t, "L11"));

            Click(f, "Line2");
            Assert.Equal("Polar view - Avg - Line2: Second avg", f.Text);
            t = Grid(f);
            Assert.Equal("1003 1004.5", Col(t, "L01"));
            Assert.Equal("1024 1036", Col(t, "L12"));

            // Filtered: the stations' own camera rows, only for stations db1 names in its amp column ("S 2").
            Click(f, "Filtered");
            t = Grid(f);
            Assert.Equal("S 2", Col(t, "stt"));
            Assert.Equal("cam1", Col(t, "obj"));
            Assert.Equal("1009", Col(t, "L03"));
            Click(f, "All");
            Assert.Equal("S1 S2", Col(Grid(f), "stt"));
            f.Dispose();
        }
    }
}
