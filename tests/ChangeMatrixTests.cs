using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RALVENIASessionChange;
using Xunit;

namespace Tests
{
    // Change Matrix (RALVENIAChange) opened from Selections' button, on Query_table / System_Group made from their schemas.
    public class ChangeMatrixTests
    {
        static RALVENIAChange Open()
        {
            TestDb.NewFolder();
            TestDb.Make("Query_table");
            TestDb.Make("System_Group");
            TestDb.Run("Query_table", @"
INSERT INTO LOT_EVENT_LOT_GROUP VALUES ('ES1', 'L1', 'TST1', 'TST 2', NULL, NULL, NULL), ('ES2', 'L2', 'TST3', NULL, NULL, NULL, NULL);
INSERT INTO DATA_RECORD_EQP_GROUP VALUES ('X9', 'X100', 'TST1', NULL, NULL, NULL, NULL), ('G1', 'T100', 'TST3', NULL, NULL, NULL, NULL);
INSERT INTO DATA_RECORD VALUES
 ('A', 10, 12, 1, 2, 0, 0, '2024-01-02', 'TST-1', '2024-01-02'),
 ('A', 99, 99, 9, 9, 0, 0, '2024-01-01', 'TST-1', '2024-01-01'),
 ('B', 20, 15, 4, 3, 0, 0, '2024-01-02', 'TST-2', '2024-01-02'),
 ('C', 8, 6, 5, 5, 0, 0, '2024-01-02', 'TST-3', '2024-01-02');
INSERT INTO BIN1 VALUES ('B', 4, 'PASS'), ('A', 10, 'PASS'), ('A', 11, 'FAIL'), ('B', 2, 'FAIL');
INSERT INTO BIN5 VALUES ('A', 5, 'FAIL');");
            TestDb.Run("System_Group", "INSERT INTO SYSTEM_GROUP VALUES ('BIN1', 98, 'P1'), ('BIN1', 108, 'E1'), ('BIN5', 98, 'XX'), ('BIN5', 108, 'E5');");
            return TestDb.Open<RALVENIAChange>(new Fenvetra.Selections(), "Change Matrix");
        }

        static T Get<T>(RALVENIAChange f, string name)
        {
            return (T)typeof(RALVENIAChange).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        static void Check(RALVENIAChange f, string name)
        {
            Get<RadioButton>(f, name).Checked = true;
            Application.DoEvents();
        }

        // Each grid row as "name=value" (value rounded to 2 places, empty when there is none).
        static string[] Grid(RALVENIAChange f)
        {
            return Get<DataGridView>(f, "ExData_gridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "=" + (r.Cells[1].Value is DBNull ? "" : Math.Round(Convert.ToDouble(r.Cells[1].Value), 2).ToString())).ToArray();
        }

        static string Colour(RALVENIAChange f, int row)
        {
            return Get<DataGridView>(f, "ExData_gridView1").Rows[row].Cells[1].Style.BackColor.Name;
        }

        [Fact]
        public void ShowsTheSessionsChangesAsNumberPercentAndRatio()
        {
            using (RALVENIAChange f = Open())
            {
                Assert.Equal("Change Matrix P1 Now Session / E1 Last Session Sum", f.Text);
                Assert.Equal("TST1,TST 2", Get<TextBox>(f, "txt_Session").Text);
                // Last - Now, newest row of each name (A's older row is dropped)
                Assert.Equal(new[] { "A=2", "B=-5" }, Grid(f));
                Assert.Equal("LightCoral", Colour(f, 0));
                Assert.Equal("CornflowerBlue", Colour(f, 1));
                Check(f, "rd_Percent");
                Assert.Equal(new[] { "A=20", "B=-25" }, Grid(f));
                Check(f, "rd_Thousand");
                Assert.Equal(new[] { "A=18.18", "B=28.57" }, Grid(f));
                Check(f, "rd_TITRATIONNO_");
                Assert.Equal(new[] { "A=10", "B=20" }, Grid(f));
                Check(f, "rd_PERCENT_POSITION");
                Assert.Equal(new[] { "A=12", "B=15" }, Grid(f));
            }
        }

        [Fact]
        public void ThresholdsColourCellsAtOrBeyondThem()
        {
            using (RALVENIAChange f = Open())
            {
                Check(f, "rd_Percent");
                Get<NumericUpDown>(f, "nup_strTolerance").Value = 20;
                Assert.Equal(new[] { "LightCoral", "CornflowerBlue" }, new[] { Colour(f, 0), Colour(f, 1) });
                Get<NumericUpDown>(f, "nup_strTolerance").Value = 20.1m;
                Get<NumericUpDown>(f, "nup_minusTolerance").Value = -25.1m;
                Assert.Equal(new[] { "White", "White" }, new[] { Colour(f, 0), Colour(f, 1) });
            }
        }

        [Fact]
        public void GroupsRowsByEsSessionM4GroupOrLot()
        {
            using (RALVENIAChange f = Open())
            {
                ListBox list = Get<ListBox>(f, "lstbox_Session");
                list.SelectedIndex = 1;
                Assert.Equal(new[] { "C=-2" }, Grid(f));
                Check(f, "rd_M4");
                Assert.Equal(new[] { "G1" }, list.Items.Cast<System.Data.DataRowView>().Select(r => r["SESSION"]).ToArray());
                Assert.Equal("Session: G1", Get<TextBox>(f, "lb_PD_Session").Text);
                Assert.Equal(new[] { "C=-2" }, Grid(f));
                Check(f, "rd_Session");
                Assert.Equal(new[] { "A=2", "B=-5" }, Grid(f));
                TestDb.Run("Query_table", "INSERT INTO BIN1 VALUES ('AB', 7, 'PASS')");
                Check(f, "rd_LOT");
                Assert.False(list.Enabled);
                // FAIL lots - PASS lots, by name (AB has no FAIL lot)
                Assert.Equal(new[] { "A=1", "AB=", "B=-2" }, Grid(f));
                Check(f, "rd_BIN5");
                Assert.Empty(Grid(f));
                Assert.StartsWith("Change Matrix XX", f.Text);
                Assert.False(Get<GroupBox>(f, "groupBox2").Enabled);
            }
        }

        [Fact]
        public void NoSessionsOrGroupsShowAnEmptyGrid()
        {
            using (RALVENIAChange f = Open())
            {
                TestDb.Run("Query_table", "DELETE FROM LOT_EVENT_LOT_GROUP; DELETE FROM DATA_RECORD_EQP_GROUP;");
                Check(f, "rd_M4");
                Check(f, "rd_Percent");
                Assert.Empty(Grid(f));
                Check(f, "rd_Session");
                Check(f, "rd_NumberDifference");
                Assert.Empty(Grid(f));
            }
        }

        [Fact]
        public void CheckDataComparesLotsAndWarnsWithoutPassLots()
        {
            using (RALVENIAChange f = Open())
            {
                CheckBox check = Get<CheckBox>(f, "chbox_CHECKDATA");
                check.Checked = true;
                Assert.True(Get<RadioButton>(f, "rd_LOT").Checked);
                Assert.False(Get<GroupBox>(f, "groupBox1").Enabled);
                Assert.Equal(new[] { "A=1", "B=-2" }, Grid(f));
                string[] boxes = TestDb.WithMessageBoxes(() => Check(f, "rd_BIN5"));
                Assert.Contains(boxes, b => b.Contains(wt_str.CHECKDATAINSUFFICIENTDATA));
                Assert.False(check.Checked);
            }
        }

        [Fact]
        public void SaveWritesTheGridAsCsv()
        {
            using (RALVENIAChange f = Open())
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                TestDb.WithFileDialog(file, () => TestDb.Find<Button>(f).First(b => b.Text == "Save").PerformClick());
                Assert.Equal(new[] { "COLUMN_NAME,BIN1", "A,2", "B,-5" }, File.ReadAllLines(file));
            }
        }
    }
}
