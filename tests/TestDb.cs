using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Subsystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Test helpers: a fresh Globals.dbPath folder, databases made from data/schema, and closing the program's message boxes.
    static class TestDb
    {
        public static string Root = FindRoot();

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "data", "schema"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        // Points Globals.dbPath at a new empty folder and returns it.
        // Mono's file dialogs open the last folder kept in ~/.mono/mwf_config and hang when it is gone: each test starts without it.
        public static string NewFolder()
        {
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            string dir = Path.Combine(Path.GetTempPath(), "fenvetra-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            Globals.dbPath = dir;
            return dir;
        }

        // Makes database `name` under Globals.dbPath from data/schema/<name>.sql.
        public static void Make(string name, string file = null)
        {
            Run(file ?? name, File.ReadAllText(Path.Combine(Root, "data", "schema", name + ".sql")));
        }

        public static void Run(string name, string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + Globals.dbPath + name))
            {
                c.Open();
                using (var cmd = new SQLiteCommand(sql, c)) cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string name, string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + Globals.dbPath + name))
            {
                c.Open();
                using (var cmd = new SQLiteCommand(sql, c)) return cmd.ExecuteScalar();
            }
        }

        // Clicks the button `text` on `owner` (Launcher3's Selections, ZALDARIO's Main) and returns the form of type T it opened.
        public static T Open<T>(Form owner, string text) where T : Form
        {
            owner.Show();
            Button button = Find<Button>(owner).First(b => b.Text == text);
            button.PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        // Every control of type T inside parent, at any depth.
        public static System.Collections.Generic.IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in Find<T>(c)) yield return inner;
            }
        }

        // Runs action while a timer fills and confirms the first visible form isIt picks (name dialog, file dialog, Yes/No box).
        public static void WithDialog(Func<Form, bool> isIt, Action<Form> fill, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && isIt(x));
                if (f != null) { timer.Stop(); try { fill(f); } finally { if (f.Visible) f.Close(); } }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
        }

        // Runs action while Mono's Open or Save dialog is given `file` and confirmed.
        public static void WithFileDialog(string file, Action action)
        {
            WithDialog(f => f.GetType().Name == "DialogForm", f =>
            {
                Find<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Find<Button>(f).First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
            }, action);
        }

        // Runs action while a timer closes every message box it opens; returns the texts those boxes showed.
        public static string[] WithMessageBoxes(Action action)
        {
            var seen = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        seen.Add(f.Text + ": " + string.Join(" ", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        f.Close();
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen.ToArray();
        }
    }
}
