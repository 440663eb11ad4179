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
    // ZALDARIO: its window from Selections, and Multi-Select Import.
    public class ZaldarioTests
    {
        const string Head = "Tool ID\tData Item\tTX/RX\tProc.Ctl (EPC)\tFrequency\tTest Durat. (m)\tTP (All/Any)\t% Out Ref Lim";
        static readonly string[] Suffix = { "", "\tLots in use", "\tLot in use", "\tLot\tused", "\tLots\tused" };

        internal static string folder;

        // Fresh databases and an empty folder of import files; the tool-ID list holds "TL".
        internal static void Setup()
        {
            TestDb.NewFolder();
            foreach (string db in new[] { "SRC", "TEMPZDATARXTXTB", "Metrics" }) TestDb.Make(db);
            TestDb.Run("TEMPZDATARXTXTB", "insert into filelist(text) values('TL')");
            folder = Path.Combine(Globals.dbPath, "in");
            Directory.CreateDirectory(folder);
        }

        // A tab-separated file of type 0..4: its header, then the rows.
        static void TextFile(string name, int type, params string[] rows)
        {
            File.WriteAllLines(Path.Combine(folder, name), new[] { Head + Suffix[type] }.Concat(rows));
        }

        // A csv file of `lines` lines (71820: type 5, 95760: type 6), each line from its index.
        internal static void CsvFile(string name, int lines, Func<int, string> line)
        {
            File.WriteAllLines(Path.Combine(folder, name), Enumerable.Range(0, lines).Select(line));
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        // Opens Multi as a person does: Selections, ZALDARIO, Multi-Select Import.
        internal static Multi OpenMulti()
        {
            Main main = TestDb.Open<Main>(new Fenvetra.Selections(), "ZALDARIO");
            return TestDb.Open<Multi>(main, "Multi-Select Import");
        }

        // Browse: the folder dialog opens on the last folder remembered in SRC; OK takes it.
        internal static void Browse(Multi multi)
        {
            TestDb.Run("SRC", "insert into importType(path) values('" + folder + "')");
            TestDb.WithDialog(f => f.Text == "Browse For Folder", f => TestDb.Find<Button>(f).First(b => b.Text == "OK").PerformClick(),
                () => TestDb.Find<Button>(multi).First(b => b.Text == "Browse").PerformClick());
        }

        // Clicks the file `name` in the folder list (queues it in the chosen mode).
        internal static void Pick(Multi multi, string name, bool extended = false)
        {
            (extended ? Field<RadioButton>(multi, "rb44") : Field<RadioButton>(multi, "rbCharac")).Checked = true;
            ListBox list = Field<ListBox>(multi, "lbComplete");
            list.SelectedIndex = list.Items.IndexOf(name);
        }

        internal static string[] Import(Multi multi)
        {
            return TestDb.WithMessageBoxes(() => TestDb.Find<Button>(multi).First(b => b.Text == "Start Import").PerformClick());
        }

        [Fact]
        public void ImportsAFolderOfFilesIntoTheDatabases()
        {
            Setup();
            TextFile("c_ralvenia500.txt", 0, "TL01\t1\t2\t3\t4\t5\t6\t7\t8", "XX02\t9\t9\t9\t9\t9\t9\t9\t9", "TL03\t11\t12\t13\t14\t15\t16\t17\t18");
            TextFile("b_lock.txt", 4, "TL07\tt1\t0.5\t1.5\t2\t3\t4\t5\t6", "TL08\ta\tb\tc\td\te\tf\tg\th\ti\tj");
            TextFile("a_raw500.txt", 1, "TL05\t21\t22\t23\t24\t25\t26\t27\t28");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "nothing to import");

            Multi multi = OpenMulti();
            Browse(multi);
            Assert.Equal(folder, Field<TextBox>(multi, "tbSourceFolder").Text);
            Assert.Equal("4", Field<TextBox>(multi, "tbNumCommitted").Text);
            Pick(multi, "c_ralvenia500.txt");
            Pick(multi, "b_lock.txt");
            Pick(multi, "notes.txt");
            Pick(multi, "a_raw500.txt", true);
            Assert.Equal(new[] { Path.Combine(folder, "c_ralvenia500.txt"), Path.Combine(folder, "b_lock.txt") }, Field<ListBox>(multi, "lbCommitted").Items.Cast<string>());
            Assert.Equal(new[] { Path.Combine(folder, "a_raw500.txt") }, Field<ListBox>(multi, "lbFileSample").Items.Cast<string>());

            Assert.Contains(Import(multi), t => t.Contains("3 file(s) has(ve) been imported"));

            Assert.Equal(2L, TestDb.Scalar("TEMPZDATARXTXTB", "select count(*) from GOLDZDATA"));
            Assert.Equal("TL03|17|18", TestDb.Scalar("TEMPZDATARXTXTB", "select CH1AM || '|' || CH3AM || '|' || CH3FQ from GOLDZDATA where CH1AM = 'TL03'"));
            Assert.Equal("TL05|28", TestDb.Scalar("TEMPZDATARXTXTB", "select CH1AM || '|' || CH3FQ from GOLDRAW1"));
            Assert.Equal("TL07|t1|0.5|6.0", TestDb.Scalar("Metrics", "select group_concat(Tag || '|' || Time || '|' || Mass_Change || '|' || Orbit) from ZLock"));
            Assert.Equal("c_ralvenia500.txt", TestDb.Scalar("SRC", "select ralvenia500 from importType where ralvenia500 is not null"));
            Assert.Equal("b_lock.txt", TestDb.Scalar("SRC", "select metrics from importType where metrics is not null"));
            Assert.Equal("a_raw500.txt", TestDb.Scalar("SRC", "select raw5001 from importType where raw5001 is not null"));
            Assert.Equal(2L, TestDb.Scalar("SRC", "select count(*) from importType where path = '" + folder + "'"));
            multi.Close();
        }

        [Fact]
        public void EachFileTypeIsCountedAndOnlyOneFilePerTypeMayBeQueued()
        {
            Setup();
            for (int type = 0; type <= 4; type++) TextFile("t" + type + ".txt", type);
            CsvFile("t5.csv", 71820, i => "1");
            CsvFile("t6.csv", 95760, i => "1");
            CsvFile("other.csv", 71821, i => "1");
            TextFile("t2b.txt", 2);

            Multi multi = OpenMulti();
            Browse(multi);
            foreach (string name in new[] { "t0.txt", "t1.txt", "t2.txt", "t3.txt", "t4.txt", "t5.csv", "t6.csv", "other.csv" }) Pick(multi, name);
            Assert.Equal(7, Field<ListBox>(multi, "lbCommitted").Items.Count);
            string[] counters = { "tbNumWar", "tbNumFunc", "tbNumRegression", "tbNumPar", "tbNumExt", "tbNumStao", "tbNumIns" };
            Assert.All(counters, c => Assert.Equal("1", Field<TextBox>(multi, c).Text));
            Assert.True(Field<Button>(multi, "btImport").Enabled);

            Pick(multi, "t2b.txt");
            Assert.Equal("2", Field<TextBox>(multi, "tbNumRegression").Text);
            Assert.Equal(System.Drawing.Color.Salmon, Field<TextBox>(multi, "tbNumRegression").BackColor);
            Assert.False(Field<Button>(multi, "btImport").Enabled);
            // a valid Extended list or another Browse does not clear the Normal list's fault
            Pick(multi, "t0.txt", true);
            Assert.False(Field<Button>(multi, "btImport").Enabled);
            Browse(multi);
            Assert.False(Field<Button>(multi, "btImport").Enabled);

            Field<RadioButton>(multi, "rbCharac").Checked = true;
            ListBox queued = Field<ListBox>(multi, "lbCommitted");
            queued.SelectedIndex = queued.Items.IndexOf(Path.Combine(folder, "t2b.txt"));
            Assert.Equal("1", Field<TextBox>(multi, "tbNumRegression").Text);
            Assert.True(Field<Button>(multi, "btImport").Enabled);
            multi.Close();
        }

        [Fact]
        public void GetFFTDataReadsEachLineIntoColumnsByPosition()
        {
            Setup();
            CsvFile("z.csv", 3, i => string.Join(",", Enumerable.Range(0, 31).Select(c => i * 100 + c)));
            CsvFile("r.csv", 2, i => "h" + i + ",1.5");
            Main main = new Main();
            DataTable z = main.getFFTData(Path.Combine(folder, "z.csv"), 5);
            Assert.Equal(31, z.Columns.Count);
            Assert.Equal(3, z.Rows.Count);
            Assert.Equal("230", z.Rows[2][30]);
            DataTable r = main.getFFTData(Path.Combine(folder, "r.csv"), 6);
            Assert.Equal(46, r.Columns.Count);
            Assert.Equal(new object[] { "h1", "1.5", DBNull.Value }, r.Rows[1].ItemArray.Take(3));
        }
    }
}
