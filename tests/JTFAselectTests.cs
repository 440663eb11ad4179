using System;
using System.Linq;
using System.Windows.Forms;
using RALVENIA;
using Subsystem;
using Xunit;
using static Tests.ProtocolEditorTests;

namespace Tests
{
    public class JTFAselectTests
    {
        const string Metrics = "(EQUIP_TRKNG_NUM_ID, \"REDATA - K\", \"REDATA - U\", \"REDATA - β\", \"REDATA - φ\", \"REDATA - χ\", \"REDATA - γ\", \"READAT - Z\", \"ADUDATA - E\", DT_QSX)";

        // TOP_LIST titles, two CADEV ports with their locations, and three Flat rows whose 24 values are all different.
        static JTFAselect Open(string moreSql = "")
        {
            TestDb.NewFolder();
            TestDb.Make("TOP_LIST");
            TestDb.Run("TOP_LIST", "insert into LU_NAME values ('TEST TAG', 'Flat title', 'Flat P', 'Start title', 'Start P', 'T2 title', 'T2 P')");
            TestDb.Make("DOMAIN");
            TestDb.Run("DOMAIN", @"insert into LU_JTFAPORTS values ('Port A', 1, 1), ('Port B', 1, 0);
                insert into LU_TYPE(ID, SOURCE, Location1, Location2) values (1, 'Port A', 'A1', 'B2'), (2, 'Port B', 'C3', null);
                insert into BaselneFilter" + Metrics + @" values
                ('A-1', 2.5, -0.5, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 20240101),
                ('B-2', -3.0, 1.9, 0.15, 0.25, 0.35, 0.45, 0.55, 0.65, 20240102),
                ('C-3', 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, -1.8, 20240103);" + moreSql);
            return TestDb.Open<JTFAselect>(new Fenvetra.Selections(), "JTA Validation and Logic");
        }

        static object Db(string sql) { return TestDb.Scalar("DOMAIN", sql); }

        [Fact]
        public void LoadsTopValuesExportsAndCreatesReadsAndDeletesAProtocol()
        {
            var form = Open();
            var grid = Field<DataGridView>(form, "dataGridView1");
            var report = Field<DataGridView>(form, "dataGridView2");
            Assert.Equal("Flat title", form.Text);
            Assert.Equal(new[] { "A-1", "B-2", "C-3" }, Column(grid, 0));

            Field<Button>(form, "buttonLoadData").PerformClick();
            Assert.Equal(3L, Db("select count(*) from RALVENIA_TBSource"));
            Assert.Equal(20, report.Rows.Count);
            Assert.Equal(new object[] { "Flat", "B-2", "-3", "REDATA - K" }, Enumerable.Range(0, 4).Select(i => (object)Convert.ToString(report.Rows[0].Cells[i].Value)));
            Assert.Equal(new[] { "-3", "-1.8", "-0.5", "0.1" }, Column(report, 2).Take(4));
            Assert.Equal(new[] { "2.5", "1.9", "1.3", "1.2" }, Column(report, 2).Skip(10).Take(4));

            var boxes = TestDb.WithMessageBoxes(() => Field<Button>(form, "btnClose").PerformClick());
            Assert.Contains(boxes, b => b.Contains("Data Has Been Sent"));
            Assert.Equal(20L, Db("select count(*) from DMZ_FLATS"));
            Assert.Equal("Flat|B-2|REDATA - K|-3.0", Db("select EQUIPT_ID || '|' || EQUIP_TRKNG_NUM_ID || '|' || Unit || '|' || Value from DMZ_FLATS order by Value limit 1"));

            Field<Button>(form, "buttonClear").PerformClick();
            ClickCell(grid, 0, 1);
            ClickCell(grid, 2, 8);
            ClickCell(grid, 0, 2);
            boxes = TestDb.WithMessageBoxes(() => TestDb.WithDialog(f => f is Fenvetra.CustomID, f =>
            {
                TestDb.Find<TextBox>(f).First().Text = "P1.utx";
                TestDb.Find<Button>(f).First().PerformClick();
            }, () => Field<Button>(form, "buttonCreateProtocol").PerformClick()));
            Assert.Contains(boxes, b => b.Contains("Message Has Been Sent"));
            Assert.Equal("P1|Flat|A-1|REDATA - K|2.5,P1|Flat|C-3|ADUDATA - E|-1.8,P1|Flat|A-1|REDATA - U|-0.5", Db("select group_concat(TestMethod || '|' || EQUIPT_ID || '|' || EQUIP_TRKNG_NUM_ID || '|' || Unit || '|' || Value) from OB_RALVENIA_MM_OUTDATA_PROTOCOL"));

            var list = Field<ListBox>(form, "listBoxDataTables");
            Field<RadioButton>(form, "radioButtonSkipADU").Checked = true;
            Assert.Equal("P1", list.GetItemText(list.SelectedItem));
            Assert.Equal(new[] { "A-1", "C-3" }, Column(grid, 0));

            TestDb.WithDialog(f => f.GetType().Name.Contains("MessageBox"), f => TestDb.Find<Button>(f).First(b => b.Text.Replace("&", "") == "Yes").PerformClick(),
                () => Field<Button>(form, "buttonToBox").PerformClick());
            Assert.Equal(0L, Db("select count(*) from OB_RALVENIA_MM_OUTDATA_PROTOCOL"));
            Assert.Empty(list.Items);
            form.Close();
        }

        [Fact]
        public void SourceFilterKeepsTheFirstRowOfEachIdAndTopTenCountsEachValueOnce()
        {
            var form = Open("insert into BaselneFilter" + Metrics + " values ('A-1', 9, 9, 9, 9, 9, 9, 9, 9, 20240109);"
                + "insert into OB_RALVENIA_MM_OUTDATA_FILTERED" + Metrics + " values ('A-1', 1, 2, 3, 4, 5, 6, 7, 8, 1), ('B-2', -1, -2, -3, -4, -5, -6, -7, -8, 2);");
            var grid = Field<DataGridView>(form, "dataGridView1");
            var report = Field<DataGridView>(form, "dataGridView2");
            var list = Field<ListBox>(form, "listBoxDataTables");
            Field<RadioButton>(form, "radioButtonCadev").Checked = true;
            Assert.Equal(new[] { "A-1", "B-2" }, Column(grid, 0));
            Assert.Equal("2.5", Convert.ToString(grid.Rows[0].Cells[1].Value));
            list.SelectedIndex = 1;
            Assert.Equal(new[] { "C-3" }, Column(grid, 0));

            // 16 values: the 10 lowest and the 10 highest overlap in 4 rows.
            Field<RadioButton>(form, "radioButtonLaminarF").Checked = true;
            Assert.Equal("Start title", form.Text);
            Field<Button>(form, "buttonLoadData").PerformClick();
            Assert.Equal(16L, Db("select count(*) from TOP10_START"));
            Assert.Equal(10L, Db("select count(NEG_VALUE) from TOP10_START"));
            Assert.Equal(10L, Db("select count(POS_VALUE) from TOP10_START"));
            Assert.Equal(20, report.Rows.Count);
            Assert.Equal(new[] { "-8", "-7" }, Column(report, 2).Take(2));
            Assert.Equal(new[] { "8", "7" }, Column(report, 2).Skip(10).Take(2));
            Assert.All(Column(report, 0), t => Assert.Equal("Start", t));
            form.Close();
        }

        [Fact]
        public void EmptyCellsAreNotColouredPickedOrRanked()
        {
            var form = Open("insert into BaselneFilter(EQUIP_TRKNG_NUM_ID, DT_QSX) values ('D-4', 20240104);");
            var grid = Field<DataGridView>(form, "dataGridView1");
            var report = Field<DataGridView>(form, "dataGridView2");
            Assert.Equal(new[] { "A-1", "B-2", "C-3", "D-4" }, Column(grid, 0));
            ClickCell(grid, 3, 1);
            Assert.Equal(0, report.Rows.Count);
            Field<Button>(form, "buttonLoadData").PerformClick();
            Assert.Equal(20, report.Rows.Count);
            Assert.DoesNotContain("D-4", Column(report, 1));
            form.Close();
        }
    }
}
