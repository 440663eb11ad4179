using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ProtocolRptTests
    {
        // Startup's job: Form1 builds the "Fenvetra Output" report over the three databases and shows its preview.
        [Fact]
        public void PreviewShowsTheRowsOfEachSubreport()
        {
            TestDb.NewFolder();
            TestDb.Make("FenvetraData.sqlx");
            TestDb.Make("Error.sqlx");
            TestDb.Make("ErrorCount.sqlx");
            TestDb.Run("FenvetraData.sqlx", "INSERT INTO FenvetraData VALUES " + string.Join(",", Enumerable.Range(1, 50).Select(i => "('I" + i + "','" + i * 10 + "')")));
            TestDb.Run("Error.sqlx", "INSERT INTO Error VALUES ('Sensor 3 open'),('Timeout')");
            TestDb.Run("ErrorCount.sqlx", "INSERT INTO ErrorCount VALUES (4, 2)");

            string[] labels = null;
            List<string[]> grids = null;
            var form = new ProtocolRpt.Form1();
            TestDb.WithDialog(f => f.Text == "Print Preview", preview =>
            {
                labels = TestDb.Find<Label>(preview).Select(l => l.Text).ToArray();
                grids = TestDb.Find<DataGridView>(preview).Select(g => g.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray()).ToList();
            }, form.Show);

            Assert.True(form.IsDisposed);
            Assert.Equal("Fenvetra Output", labels[0]);
            Assert.Equal(6, grids.Count);
            string[] Items(int from, int to) => Enumerable.Range(from, to - from + 1).Select(i => "I" + i + "," + i * 10).ToArray();
            Assert.Equal(Items(1, 11), grids[0]);
            Assert.Equal(Items(12, 22), grids[1]);
            Assert.Equal(Items(23, 33), grids[2]);
            Assert.Equal(Items(34, 50), grids[3]);
            Assert.Equal(new[] { "Sensor 3 open", "Timeout" }, grids[4]);
            Assert.Equal(new[] { "4,2" }, grids[5]);
        }
    }
}
