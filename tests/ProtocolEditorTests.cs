using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FFT_ProtocolEd;
using Subsystem;
using Xunit;

namespace Tests
{
    public class ProtocolEditorTests
    {
        // dbph and the patient database (at the path FFTbands opens) with three channels; AVG and hbeta = 0 rows are left out.
        static ProtocolEditorForm Open()
        {
            TestDb.NewFolder();
            TestDb.Make("dbph");
            TestDb.Make("PatientData", @"\Patient\PatientData.db");
            TestDb.Run(@"\Patient\PatientData.db", @"insert into maxtab values
                ('CH1', 0.5, 2.0, -0.2, 0.1, 0.3, 1.0, 1.8, -1.9, 0.0, 0.4),
                ('CH2', -2.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.1),
                ('CH3', 0.25, 0.35, 0.45, 0.55, 0.65, 0.75, 0.85, 0.95, 1.05, 1.2),
                ('CH4', 9, 9, 9, 9, 9, 9, 9, 9, 9, 0),
                ('AVG', 9, 9, 9, 9, 9, 9, 9, 9, 9, 9);
                insert into maxtabCooked values ('CH2', 3, 3, 3, 3, 3, 3, 3, 3, 3, 3)");
            TestDb.Run("dbph", @"insert into TableGroup(protocoledname, customprotocol, ch1, ch2) values ('G1', 'g', 'CH3', 'CH1');
                insert into FFTRaw3 values ('2'), ('3'); insert into lightfile values ('raw.edf', 'cooked.edf')");
            return TestDb.Open<ProtocolEditorForm>(new Fenvetra.Selections(), "FFT Protocol Editor");
        }

        internal static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        internal static void ClickCell(DataGridView grid, int row, int col)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        internal static string[] Column(DataGridView grid, int col)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        [Fact]
        public void PickedCellsAreSavedAndSavedAsANamedProtocol()
        {
            var form = Open();
            var bands = Field<DataGridView>(form, "gridBands");
            var selection = Field<DataGridView>(form, "gridSelection");
            Field<RadioButton>(form, "radioAll").Checked = true;
            Assert.Equal(new[] { "CH1", "CH2", "CH3" }, Column(bands, 0));

            ClickCell(bands, 0, 2);
            ClickCell(bands, 1, 1);
            Assert.Equal(new[] { "CH1", "CH2" }, Column(selection, 1));
            Assert.Equal(new[] { "Theta", "Delta" }, Column(selection, 3));

            var boxes = TestDb.WithMessageBoxes(() => Field<Button>(form, "buttonSave").PerformClick());
            Assert.Contains(boxes, b => b.Contains("Save completed"));
            var saved = new SqlLib().GetDataSet("dbph", "select H, Xt_data, Xt_date from FFT_METRICS_SEL order by rowid");
            Assert.Equal(new object[] { "Delta", "CH2", -2.1 }, saved.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Theta", "CH1", 2.0 }, saved.Rows[1].ItemArray);

            boxes = TestDb.WithMessageBoxes(() => TestDb.WithDialog(f => f is CustomID, f =>
            {
                TestDb.Find<TextBox>(f).First().Text = " Pick 1.utest ";
                TestDb.Find<Button>(f).First().PerformClick();
            }, () => Field<Button>(form, "buttonNewProtocol").PerformClick()));
            Assert.Contains(boxes, b => b.Contains("Import to FFT list success"));
            var prot = new SqlLib().GetDataSet("dbph", "select protocoledname, Band, ID, Value, Location from cfgFFTcustom order by rowid");
            Assert.Equal(new object[] { "Pick 1", "Theta", "CH1", 2.0, "CH" }, prot.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Pick 1", "Delta", "CH2", -2.1, "CH" }, prot.Rows[1].ItemArray);

            // The List view: a protocol without a TableGroup row shows no channels, one with a row shows that row's channels.
            TestDb.Run("dbph", "insert into cfgFFTcustom(protocoledname) values ('Occipital B'); insert into TableGroup(protocoledname, customprotocol, ch1, ch2) values ('Occipital B', '', '2', '3')");
            Field<RadioButton>(form, "radioList").Checked = true;
            var list = Field<ListBox>(form, "listProtocols");
            var channels = Field<TextBox>(form, "textChannels");
            Assert.Equal("Pick 1", list.GetItemText(list.SelectedItem));
            Assert.Equal("", channels.Text);
            Assert.Equal(0, bands.Rows.Count);
            list.SelectedIndex = list.Items.Count - 1;
            Assert.Equal("2,3", channels.Text);
            Assert.Equal(new[] { "CH2", "CH3" }, Column(bands, 0));
            form.Close();
        }

        [Fact]
        public void ViewsShowCookedDataChannelsGroupsAndFileHeader()
        {
            var form = Open();
            var bands = Field<DataGridView>(form, "gridBands");
            Field<RadioButton>(form, "radioAll").Checked = true;
            Field<RadioButton>(form, "radioCooked").Checked = true;
            Assert.Equal(new[] { "CH2" }, Column(bands, 0));
            Assert.Equal(3.0, bands.Rows[0].Cells["Hbeta"].Value);

            Field<RadioButton>(form, "radioRaw").Checked = true;
            Field<RadioButton>(form, "radioBands").Checked = true;
            Assert.Equal(new[] { "CH2" }, Column(bands, 0));

            Field<RadioButton>(form, "radioGroup").Checked = true;
            Assert.Equal(new[] { "CH3", "CH1" }, Column(bands, 0));

            Field<RadioButton>(form, "radioFileName").Checked = true;
            Assert.Equal("raw.edf", form.Text);
            Field<RadioButton>(form, "radioCooked").Checked = true;
            Assert.Equal("cooked.edf", form.Text);
            form.Close();
        }

        [Fact]
        public void ThresholdsColourCellsAndMaxMinTenPicksTheExtremes()
        {
            var form = Open();
            var bands = Field<DataGridView>(form, "gridBands");
            var selection = Field<DataGridView>(form, "gridSelection");
            Field<RadioButton>(form, "radioAll").Checked = true;
            Assert.Equal(Color.LightCoral, bands.Rows[0].Cells["Theta"].Style.BackColor);
            Assert.Equal(Color.CornflowerBlue, bands.Rows[1].Cells["Delta"].Style.BackColor);
            Assert.Equal(Color.White, bands.Rows[0].Cells["Delta"].Style.BackColor);
            Field<NumericUpDown>(form, "numericMax").Value = 2.5m;
            Field<NumericUpDown>(form, "numericMin").Value = -2m;
            Assert.Equal(Color.White, bands.Rows[0].Cells["Theta"].Style.BackColor);
            Assert.Equal(Color.White, bands.Rows[0].Cells["Beta2"].Style.BackColor);
            Assert.Equal(Color.CornflowerBlue, bands.Rows[1].Cells["Delta"].Style.BackColor);
            Field<Button>(form, "buttonResetThreshold").PerformClick();
            Assert.Equal(Color.LightCoral, bands.Rows[0].Cells["Theta"].Style.BackColor);

            Field<Button>(form, "buttonTopTen").PerformClick();
            Assert.Equal(20, selection.Rows.Count);
            Assert.Equal(new[] { "2", "1.8", "1.2", "1.1", "1.05" }, Column(selection, 2).Take(5));
            Assert.Equal(new[] { "-2.1", "-1.9", "-0.2", "0", "0.1" }, Column(selection, 2).Skip(10).Take(5));
            Assert.Equal("Theta", selection.Rows[0].Cells[3].Value);
            Field<Button>(form, "buttonClear").PerformClick();
            Assert.Equal(0, selection.Rows.Count);
            form.Close();
        }

        [Fact]
        public void ExportWritesTheShownGridAsCsv()
        {
            var form = Open();
            Field<RadioButton>(form, "radioAll").Checked = true;
            Field<RadioButton>(form, "radioGroup").Checked = true;
            string file = Path.Combine(Globals.dbPath, "out.csv");
            TestDb.WithFileDialog(file, () => Field<Button>(form, "buttonExport").PerformClick());
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Location,Delta,Theta,Alpha,Alpha1,Alpha2,Beta,Beta1,Beta2,Beta3,Hbeta", lines[0]);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("CH3,0.25,0.35,", lines[1]);
            form.Close();
        }

        [Fact]
        public void EmptyGridAndUnmatchedNamesAreHarmlessAndGroupDeleteRemovesTheGroup()
        {
            var form = Open();
            var bands = Field<DataGridView>(form, "gridBands");
            Field<Button>(form, "buttonExport").PerformClick();
            Field<Button>(form, "buttonTopTen").PerformClick();
            Assert.Equal(0, Field<DataGridView>(form, "gridSelection").Rows.Count);

            // M1 is listed from cfgFFTMaster but has no cfgFFTcustom row: it shows no channels.
            TestDb.Run("dbph", "insert into cfgFFTMaster values ('M1', ''); insert into cfgFFTcustom(protocoledname, ID) values ('G1', 'CH2')");
            Field<RadioButton>(form, "radioProtocol").Checked = true;
            Assert.Equal("", Field<TextBox>(form, "textChannels").Text);
            Assert.Equal(0, bands.Rows.Count);

            Field<RadioButton>(form, "radioGroup").Checked = true;
            TestDb.WithDialog(f => f.GetType().Name.Contains("MessageBox"), f => TestDb.Find<Button>(f).First(b => b.Text.Replace("&", "") == "Yes").PerformClick(),
                () => Field<Button>(form, "buttonDelete").PerformClick());
            Assert.Equal(0L, TestDb.Scalar("dbph", "select count(*) from TableGroup where protocoledname = 'G1'"));
            Assert.Equal(1L, TestDb.Scalar("dbph", "select count(*) from cfgFFTcustom where protocoledname = 'G1'"));
            form.Close();
        }

        [Fact]
        public void RemoveDuplicateRowsKeepsTheFirstRowPerValueAndEmptyListsKeepTheColumns()
        {
            var t = new DataTable();
            t.Columns.Add("K");
            t.Columns.Add("V");
            foreach (var r in new[] { "a1", "b2", "a3", "c4", "b5" }) t.Rows.Add(r.Substring(0, 1), r.Substring(1));
            new LprLib().RemoveDuplicateRows(t, "K");
            Assert.Equal(new[] { "1", "2", "4" }, t.AsEnumerable().Select(r => (string)r["V"]));

            var empty = new Util().ToDataTable(new System.Collections.Generic.List<MetricView>());
            Assert.Equal(11, empty.Columns.Count);
            Assert.Equal("Hbeta", empty.Columns[10].ColumnName);
        }
    }
}
