using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Subsystem;
using Xunit;
using ZALDARIO;

namespace Tests
{
    // Lock-file import (LockMetricsReports.LockMetricsReportBuilder) from the ZALDARIO window, and its reports on database Metrics.
    public class LockMetricsTests
    {
        const string ZHead = "Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim";

        static string File_(string name, params string[] lines)
        {
            TestDb.NewFolder();
            TestDb.Make("Metrics");
            string file = Path.Combine(Globals.dbPath, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        // A lock line: region (its first two characters are the prefix), file 1, band, then Level = n and n+1 .. n+8.
        static string Lock(int region, int band, int n)
        {
            return string.Join("\t", new[] { region, 1, band }.Concat(Enumerable.Range(n, 9)));
        }

        static object Builder(string method, params object[] args)
        {
            Type t = typeof(Main).Assembly.GetType("LockMetricsReports.LockMetricsReportBuilder");
            return t.GetMethod(method).Invoke(Activator.CreateInstance(t), args);
        }

        static object Import(string file, string method, string key)
        {
            object result = null;
            TestDb.WithMessageBoxes(() => TestDb.WithFileDialog(file, () => result = Builder(method, key)));
            return result;
        }

        static object Db(string sql)
        {
            return TestDb.Scalar("Metrics", sql);
        }

        [Fact]
        public void LockFileFromZaldarioFillsLock8WithTheFirst171RowsAndLockWithTheRest()
        {
            string file = File_("run.txt", new[] { "region\tfilename\tBand\tLevel", "99\t1\t1\t1\t1\t1\t1\t1\t1\t1\t1\t1" }
                .Concat(Enumerable.Range(0, 180).Select(i => Lock(10 + i % 18, 1 + i / 18, i))).ToArray());
            Main main = TestDb.Open<Main>(new Fenvetra.Selections(), "ZALDARIO");
            string[] boxes = TestDb.WithMessageBoxes(() => TestDb.WithFileDialog(file,
                () => TestDb.Find<Button>(main).First(b => b.Text == "Lock File Import").PerformClick()));
            main.Close();

            Assert.Empty(boxes);
            Assert.Equal(171L, Db("select count(*) from Lock8"));
            Assert.Equal("0.0|170.0|10.0|27.0", Db("select min(Level) || '|' || max(Level) || '|' || min(region) || '|' || max(region) from Lock8"));
            Assert.Equal("171.0,172.0,173.0,174.0,175.0,176.0,177.0,178.0,179.0|19.0|1.0|10.0|180.0|187.0",
                Db("select group_concat(Level) || '|' || min(region) || '|' || min(filename) || '|' || min(Band) || '|' || max(MaxNMtrs) || '|' || max(Trow) from Lock"));
            Assert.Equal(9L, Db("select count(*) from Lock"));
            Assert.Equal(0L, Db("select count(*) from Lock81"));
        }

        // A blank line (and a one-character line) is skipped, not an error; any key but "Normal" fills Lock81 and Lock1.
        [Fact]
        public void BlankLinesAreSkippedAndAnotherKeyFillsTheExtendedTables()
        {
            string file = File_("run.txt", Lock(10, 1, 5), "", "x", Lock(11, 2, 6));
            Assert.Equal("run.txt", Import(file, "ImportLockFile", "Extended"));
            Assert.Equal("5.0,6.0", Db("select group_concat(Level) from Lock81"));
            Assert.Equal(0L, Db("select count(*) from Lock1"));
            Assert.Equal(0L, Db("select count(*) from Lock8"));
        }

        // The header's ending picks the 100 (Lots used) or 80 (Lot used) table, the key Normal or Extended; a marker line starting with Z names a Z-lock file.
        [Fact]
        public void ZLockFileGoesToTheTableItsHeaderAndKeyName()
        {
            string file = File_("z.txt", ZHead + "\tLots\tused", "1001\t5\t0.5\t1\t2\t3\t4\t5\t6", "", "9901\t5\t0.5\t1\t2\t3\t4\t5\t6", "1102\t6\t0.25\t1\t2\t3\t4\t5\t7");
            Assert.Equal("z.txt (lock)", Import(file, "ImportZLockFile", "Normal"));
            Assert.Equal("1001.0,1102.0", Db("select group_concat(Tag) from ZLock"));
            Assert.Equal(13.0, Db("select sum(Orbit) from ZLock"));

            File.WriteAllLines(file, new[] { "Z-lock\tLot\tused", "2001\t1\t1\t1\t1\t1\t1\t1\t1" });
            Assert.Equal("z.txt (Z-lock)", Import(file, "ImportZLockFile", "Extended"));
            Assert.Equal(1L, Db("select count(*) from ZLock81"));
            Assert.Equal(2L, Db("select count(*) from ZLock"));
        }

        // The report tables: the strings of the table assemble SQL that runs on the Metrics schema.
        [Fact]
        public void ReportsFindExtremesTopTenAndChangePercent()
        {
            File_("none.txt");
            for (int i = 0; i < 10; i++)
            {
                TestDb.Run("Metrics", "insert into Lock8 values(" + (10 + i) + ",1," + (1 + i % 2) + string.Concat(Enumerable.Repeat("," + i, 9)) + ")");
                TestDb.Run("Metrics", "insert into Lock81 values(" + (10 + i) + ",1," + (1 + i % 2) + string.Concat(Enumerable.Repeat("," + i / 2.0, 9)) + ")");
            }
            TestDb.Run("Metrics", "insert into LockName values('19','O2'),('2','Theta'),('10','Fp1'),('1','Delta')");
            TestDb.Run("Metrics", "insert into ZLock values('A','t',4,4,4,4,4,4,4); insert into ZLock1 values('A','t',1,1,1,1,1,1,1)");

            DataTable summary = (DataTable)Builder("BuildLockSummaryTable", "Lock8");
            Assert.Equal(10, summary.Rows.Count);
            Assert.Equal(new object[] { "Level", "1", "19 (O2)", "2 (Theta)", "9", "1", "10 (Fp1)", "1 (Delta)", "0" }, summary.Rows[0].ItemArray);
            DataTable detail = (DataTable)Builder("BuildLockDetailTable", "Lock8");
            Assert.Equal(new object[] { "Tcolumn", "19", "2", "9", "10", "1", "0" }, detail.Rows[7].ItemArray);

            DataTable change = (DataTable)Builder("BuildChangePercentTable", "Lock8");
            Assert.Equal(new object[] { "10", "1", "1", "N/A" }, change.Rows[0].ItemArray.Take(4));
            Assert.Equal(new object[] { "11", "1", "2", "50" }, change.Rows[1].ItemArray.Take(4));
            Assert.Equal(new object[] { "A", "t", "75", "75" }, ((DataTable)Builder("BuildChangePercentByRowTable", "ZLock")).Rows[0].ItemArray.Take(4));

            DataTable paired = (DataTable)Builder("BuildPairedSqlTable", "Lock8", "DESC");
            Assert.Equal(new object[] { "19 / 2", "9", "19 / 2", "9" }, paired.Rows[0].ItemArray.Take(4));
            Assert.Equal("10 / 1", paired.Rows[9][0]);
            DataTable values = (DataTable)Builder("BuildPairedValueTable", "Lock8", "ASC");
            Assert.Equal(new object[] { "10", "0", "11", "1" }, values.Rows[0].ItemArray.Take(2).Concat(values.Rows[1].ItemArray.Take(2)));

            Builder("DropLockTables");
            Builder("CreateLockTables");
            Assert.Equal(0L, Db("select (select count(*) from Lock8) + (select count(*) from ZLock1)"));
        }
    }
}
