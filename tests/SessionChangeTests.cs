using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SessionChange;
using Xunit;

namespace Tests
{
    // Session Change (SessionChange.Change) opened from Launcher3's main window, on an LPR database of known rows.
    public class SessionChangeTests : IDisposable
    {
        // One row of g1/g2/g21/g22 whose band Bi holds k*i.
        static string Row(string table, string time, string session, int k) =>
            "INSERT INTO " + table + " VALUES('" + time + "','" + session + "'," + string.Join(",", Enumerable.Range(1, 12).Select(i => (k * i).ToString())) + ");";

        // Session S1 has the days 202101051 and 202101052, S2 the day 202101061. Current vs previous:
        // 20210105g1 S1 10i/11i, 20210105g1 S1b 30i/33i (both +10 %), 20210105g2 S1 20i/20i, 20210106g1 S2 5i/4i (-20 %).
        Change f;
        DataGridView grid;

        public SessionChangeTests()
        {
            TestDb.NewFolder();
            TestDb.Make("LPR");
            TestDb.Run("LPR",
                "INSERT INTO Data(Session,Time,E1,E2) VALUES('S1','202101051','202101051','202101052'),('S1','202101052','202101051','202101052'),('S2','202101061','202101061',NULL);" +
                "INSERT INTO Data2(Session,Time,E1) VALUES('M1','202101051','202101051'),('S3','202101061','202101061');" +
                "INSERT INTO Setup VALUES('SystemName2','SysA'),('RO_Phantom_Name2','PhA'),('SystemName1','SysB'),('RO_Phantom_Name','PhB');" +
                "INSERT INTO Energy VALUES('B1','B1'),('B1','B2')," + string.Join(",", Enumerable.Range(2, 11).Select(i => "('B" + i + "','B" + i + "')")) + ";" +
                "INSERT INTO Days VALUES('20210105g1');" +
                Row("g1", "20210105g1", "S1", 10) + Row("g2", "20210105g1", "S1", 11) +
                Row("g1", "20210105g1", "S1b", 30) + Row("g2", "20210105g1", "S1b", 33) +
                Row("g1", "20210105g2", "S1", 20) + Row("g2", "20210105g2", "S1", 20) +
                Row("g1", "20210106g1", "S2", 5) + Row("g2", "20210106g1", "S2", 4) +
                Row("g21", "20210105g1", "S1", 2) + Row("g22", "20210105g1", "S1", 3));
            f = TestDb.Open<Change>(new Fenvetra.Selections(), "Session Change");
            grid = Get<DataGridView>("dataGridView1");
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();
        }

        T Get<T>(string name) => (T)typeof(Change).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        void Check(string name) => Get<RadioButton>(name).Checked = true;

        double Cell(int row, string column) => Convert.ToDouble(grid.Rows[row].Cells[column].Value, CultureInfo.CurrentCulture);

        string Text(int row, string column) => grid.Rows[row].Cells[column].Value.ToString();

        [Fact]
        public void SessionShowsEachCalculationPerBand()
        {
            Assert.Equal("Change      PhA    SysA   ", f.Text);
            Assert.Equal("202101051,202101052", Get<TextBox>("textBox2").Text);
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(new[] { 1.0, 2, 12 }, new[] { Cell(0, "B1"), Cell(0, "B2"), Cell(0, "B12") }); // Difference P - C
            Assert.Equal(36, Cell(1, "B12"));

            Check("radioButton2"); // % Change (P - C) / |C|
            Assert.True(grid.Columns["B1"].Visible);
            Assert.Equal(new[] { 10.0, 10, 0 }, new[] { Cell(0, "B1"), Cell(1, "B3"), Cell(2, "B12") });

            Check("radioButton1"); // % Diff |P - C| / mean
            Assert.Equal(100 / 10.5, Cell(0, "B1"), 6);

            Check("radioButton6");
            Assert.Equal(new[] { 10.0, 30, 240 }, new[] { Cell(0, "B1"), Cell(1, "B1"), Cell(2, "B12") });
            Check("radioButton7");
            Assert.Equal(new[] { 11.0, 33 }, new[] { Cell(0, "B1"), Cell(1, "B1") });
        }

        [Fact]
        public void EnergyAveragesTheBandsTheEnergyTableNames()
        {
            Check("radioButton3");
            Assert.Equal(12, grid.Columns.Count); // Time, Session, B1..B10 on Field 1
            Assert.Equal("S1b", Text(1, "Session"));
            Assert.Equal(1.5, Cell(0, "B1")); // mean of the differences of B1 (1) and B2 (2)
            Assert.Equal(10, Cell(0, "B10"));

            Check("radioButton2");
            Assert.Equal(new[] { 10.0, 10, 0 }, new[] { Cell(0, "B1"), Cell(1, "B1"), Cell(2, "B1") });

            Check("radioButtonAverage"); // per day: 20210105g1 has the rows S1 and S1b
            Assert.Equal(new[] { "202101051", "AVG" }, new[] { Text(0, "Time"), Text(0, "Session") });
            Assert.Equal(10, Cell(0, "B1"));
            Assert.Equal(0, Cell(1, "B1"));
        }

        [Fact]
        public void Field2EnergyAveragesTakeTheLastTwoBands()
        {
            TestDb.Run("LPR", Row("g21", "20210105g2", "S1", 4) + Row("g22", "20210105g2", "S1", 5));
            Check("radioButtonField2");
            Check("radioButton3");
            Check("radioButton2");
            Check("radioButtonAverage"); // per day, % Change of the Energy means: 24 -> 36, 48 -> 60
            Assert.Equal(new[] { 50.0, 25 }, new[] { Cell(0, "B12"), Cell(1, "B12") });
        }

        [Fact]
        public void AverageAndDaysFilterTheSessionRows()
        {
            Check("radioButtonAverage");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new[] { 2.0, 24 }, new[] { Cell(0, "B1"), Cell(0, "B12") }); // mean of 1i and 3i
            Assert.Equal(0, Cell(1, "B12"));

            Check("radioButtonDays"); // only the times listed in Days
            Assert.Equal(new[] { "S1", "S1b" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Session"].Value.ToString()));
            Check("radioButton2");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(10, Cell(1, "B12"));
        }

        [Fact]
        public void ShowAllSessionsTakesEveryRowAndDay()
        {
            Get<CheckBox>("checkBox1").Checked = true;
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal(new[] { "20210106g1", "S2" }, new[] { Text(3, "Time"), Text(3, "Session") });
            Assert.Equal(-12, Cell(3, "B12"));

            Check("radioButtonAverage"); // the days come from Data's Time column
            Assert.Equal(new[] { "202101051", "202101052", "202101061" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Time"].Value.ToString()));
            Assert.Equal(-12, Cell(2, "B12"));
        }

        [Fact]
        public void LimitsColourTheBandCells()
        {
            Get<NumericUpDown>("upperLimitUpDown").Value = 5;
            Get<NumericUpDown>("lowerLimitUpDown").Value = -2;
            Get<CheckBox>("checkBox1").Checked = true;
            Func<int, string, Color> colour = (r, c) => grid.Rows[r].Cells[c].Style.BackColor;
            Assert.Equal(Color.Empty, colour(0, "B1")); // 1
            Assert.Equal(Color.LightCoral, colour(0, "B5")); // 5
            Assert.Equal(Color.LightCoral, colour(1, "B2")); // 6
            Assert.Equal(Color.CornflowerBlue, colour(3, "B2")); // -2
            Assert.Equal(Color.Empty, colour(3, "B1")); // -1
        }

        [Fact]
        public void FieldAndIsotopeChooseTheTables()
        {
            Check("radioButtonField2");
            Assert.Equal("Change    field 2    PhB    SysB   ", f.Text);
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(12, Cell(0, "B12")); // g22 - g21
            Check("radioButtonField1");
            Assert.True(Get<GroupBox>("groupBox4").Enabled);

            Check("moRadioButton");
            ListBox list = Get<ListBox>("listBox1");
            Assert.Equal("Mo99", Get<Label>("label1").Text);
            Assert.Equal(new[] { "M1", "S3" }, list.Items.Cast<object>().Select(list.GetItemText));
            Assert.Equal("202101051", Get<TextBox>("textBox2").Text);
            list.SelectedIndex = 1; // S3
            Assert.Equal("202101061", Get<TextBox>("textBox2").Text);
            Assert.Equal("S2", Text(0, "Session"));

            TestDb.Run("LPR", "UPDATE Setup SET Name = 'No data' WHERE Parameter = 'SystemName2'");
            list.SelectedIndex = 0;
            Assert.False(Get<GroupBox>("groupBox4").Enabled);

            Check("tcRadioButton");
            Assert.Equal(new[] { "S1", "S2" }, list.Items.Cast<object>().Select(list.GetItemText));
            Assert.Equal("202101051,202101052", Get<TextBox>("textBox2").Text);
        }
    }
}
