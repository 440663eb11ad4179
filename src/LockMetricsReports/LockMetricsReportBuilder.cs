/*
 * Imports tab-separated text files into a database and builds report tables from database queries.
 * The two import methods each open a file dialog and read the chosen file line by line. They keep
 * only lines whose first two characters match a prefix list, split those lines on tabs into rows
 * of double-typed columns, and pass the tables to importDb with a target that depends on the key.
 * The Build methods query reportDb once or twice per item and copy fixed cells from the results
 * into untyped result tables, or compute row-by-row percentage changes between two result sets.
 * Imports go only through importDb; queries and the fixed statement batches go through reportDb.
 */
namespace LockMetricsReports
{
    using Resources2;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    internal class LockMetricsReportBuilder
    {
        /// <summary>
        /// Used for every report query, every scalar lookup and both statement batches.
        /// </summary>
        private Subsystem.SqlLib reportDb;
        /// <summary>
        /// Used only by the two import methods to hand parsed tables to the load calls.
        /// </summary>
        private Subsystem.SqlLib importDb;

        public LockMetricsReportBuilder()
        {
            this.reportDb = new Subsystem.SqlLib();
            this.importDb = new Subsystem.SqlLib();
        }

        /// <summary>
        /// Returns the chosen file's name without its path, or null if the dialog is not confirmed
        /// with OK, in which case no file is read and nothing is loaded. Matching lines are split
        /// across two tables by their position in the file. Which pair of targets receives the
        /// tables depends on whether key equals one StringTable entry.
        /// </summary>
        public string ImportLockFile(string key)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Title = StringTable.GetString(47292),
                AddExtension = true,
                CheckFileExists = true
            };
            // Each table gets 12 double columns. A matched line with more than 12 tab-separated
            // fields makes Rows.Add throw. With fewer fields, the remaining columns stay empty.
            DataTable firstTable = new DataTable();
            DataTable secondTable = new DataTable();
            dialog.Filter = StringTable.GetString(42324);
            // Counts only lines that matched a prefix, so skipped lines never move the split
            // point.
            int rowCount = 0;
            // Matching compares the line's first two characters exactly against these 18 entries.
            List<string> prefixes = new List<string>();
            prefixes.Add(StringTable.GetString(47346));
            prefixes.Add(StringTable.GetString(37170));
            prefixes.Add(StringTable.GetString(37178));
            prefixes.Add(StringTable.GetString(37138));
            prefixes.Add(StringTable.GetString(37146));
            prefixes.Add(StringTable.GetString(47354));
            prefixes.Add(StringTable.GetString(47362));
            prefixes.Add(StringTable.GetString(47370));
            prefixes.Add(StringTable.GetString(47378));
            prefixes.Add(StringTable.GetString(47386));
            prefixes.Add(StringTable.GetString(47394));
            prefixes.Add(StringTable.GetString(47402));
            prefixes.Add(StringTable.GetString(47410));
            prefixes.Add(StringTable.GetString(47418));
            prefixes.Add(StringTable.GetString(47426));
            prefixes.Add(StringTable.GetString(47434));
            prefixes.Add(StringTable.GetString(47442));
            prefixes.Add(StringTable.GetString(47450));
            string line = null;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                int col;
                // Column names are one StringTable prefix plus the index 0 to 11. Because the
                // columns are typed double, Rows.Add converts each text field, and a field that
                // cannot be parsed as a number throws.
                for (col = 0; col < 12; col++)
                {
                    firstTable.Columns.Add(new DataColumn(StringTable.GetString(25320) + col, typeof(double)));
                }
                for (col = 0; col < 12; col++)
                {
                    secondTable.Columns.Add(new DataColumn(StringTable.GetString(25320) + col, typeof(double)));
                }
                // The finally block disposes the reader even if a row fails to convert, so an
                // exception still releases the file.
                StreamReader reader = File.OpenText(dialog.FileName);
                try
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Padding keeps Substring(0, 2) in range. An empty line becomes two tabs
                        // and a one-character line gains a tab; neither can throw, and they are
                        // then tested against the prefixes like any other line.
                        if (line.Length <= 2)
                        {
                            line = line + "\t\t";
                        }
                        if (prefixes.Contains(line.Substring(0, 2)))
                        {
                            // Trim removes leading and trailing whitespace, including a trailing
                            // tab that would otherwise produce an extra empty field. The
                            // two-character prefix stays part of the first field and is stored in
                            // column 0.
                            string[] fields = line.Trim().Split(new char[] { '\t' });
                            if (rowCount < 171)
                            {
                                firstTable.Rows.Add(fields);
                            }
                            else
                            {
                                secondTable.Rows.Add(fields);
                            }
                            rowCount++;
                        }
                    }
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
                // Any key other than this entry, including null, falls through to the second pair
                // of targets. Both tables are loaded in either case, even when secondTable has no
                // rows.
                if (key == StringTable.GetString(1882))
                {
                    this.importDb.loadLockmetrics(firstTable, StringTable.GetString(4684), StringTable.GetString(9858));
                    this.importDb.loadLockmetrics(secondTable, StringTable.GetString(4684), StringTable.GetString(9872));
                    return dialog.SafeFileName;
                }
                this.importDb.loadLockmetrics(firstTable, StringTable.GetString(4684), StringTable.GetString(47468));
                this.importDb.loadLockmetrics(secondTable, StringTable.GetString(4684), StringTable.GetString(47484));
                return dialog.SafeFileName;
            }
            return null;
        }

        /// <summary>
        /// Reads the chosen file into a single nine-column double table, with no split by row
        /// count. While reading, it also watches for marker text that sets fileKind, which chooses
        /// the load target, and suffix, which goes into the returned label. Returns null when the
        /// dialog is not confirmed.
        /// </summary>
        public string ImportZLockFile(string key)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Title = StringTable.GetString(47292),
                AddExtension = true,
                CheckFileExists = true
            };
            DataTable table = new DataTable();
            dialog.Filter = StringTable.GetString(42324);
            // suffix and fileKind stay null unless some line contains a marker. A null suffix adds
            // nothing to the returned string.
            string suffix = null;
            string line = null;
            string fileKind = null;
            // Tested with Contains against each line's first two characters, the same way as in
            // ImportLockFile.
            List<string> prefixes = new List<string>();
            prefixes.Add(StringTable.GetString(47498));
            prefixes.Add(StringTable.GetString(47506));
            prefixes.Add(StringTable.GetString(47514));
            prefixes.Add(StringTable.GetString(47522));
            prefixes.Add(StringTable.GetString(47530));
            prefixes.Add(StringTable.GetString(47538));
            prefixes.Add(StringTable.GetString(47546));
            prefixes.Add(StringTable.GetString(47554));
            prefixes.Add(StringTable.GetString(47562));
            prefixes.Add(StringTable.GetString(47570));
            prefixes.Add(StringTable.GetString(47578));
            prefixes.Add(StringTable.GetString(47586));
            prefixes.Add(StringTable.GetString(47594));
            prefixes.Add(StringTable.GetString(47602));
            prefixes.Add(StringTable.GetString(47610));
            prefixes.Add(StringTable.GetString(47618));
            prefixes.Add(StringTable.GetString(47626));
            prefixes.Add(StringTable.GetString(47634));
            prefixes.Add(StringTable.GetString(47642));
            prefixes.Add(StringTable.GetString(47650));
            prefixes.Add(StringTable.GetString(47658));
            prefixes.Add(StringTable.GetString(47666));
            prefixes.Add(StringTable.GetString(47674));
            prefixes.Add(StringTable.GetString(47682));
            prefixes.Add(StringTable.GetString(47682));
            prefixes.Add(StringTable.GetString(47690));
            prefixes.Add(StringTable.GetString(47698));
            prefixes.Add(StringTable.GetString(47706));
            prefixes.Add(StringTable.GetString(47714));
            prefixes.Add(StringTable.GetString(47722));
            prefixes.Add(StringTable.GetString(47730));
            prefixes.Add(StringTable.GetString(47738));
            prefixes.Add(StringTable.GetString(47746));
            prefixes.Add(StringTable.GetString(47754));
            prefixes.Add(StringTable.GetString(47762));
            prefixes.Add(StringTable.GetString(47770));
            prefixes.Add(StringTable.GetString(47778));
            prefixes.Add(StringTable.GetString(47786));
            prefixes.Add(StringTable.GetString(47794));
            prefixes.Add(StringTable.GetString(47802));
            prefixes.Add(StringTable.GetString(47810));
            prefixes.Add(StringTable.GetString(47818));
            prefixes.Add(StringTable.GetString(47826));
            prefixes.Add(StringTable.GetString(47834));
            prefixes.Add(StringTable.GetString(47842));
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                for (int col = 0; col < 9; col++)
                {
                    table.Columns.Add(new DataColumn(StringTable.GetString(25320) + col, typeof(double)));
                }
                StreamReader reader = File.OpenText(dialog.FileName);
                try
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Padding to at least two characters keeps both Substring(0, 1) and
                        // Substring(0, 2) below in range.
                        if (line.Length <= 2)
                        {
                            line = line + "\t\t";
                        }
                        // Each line that contains a marker overwrites fileKind and suffix, so the
                        // last marker line in the file decides both. These are two separate ifs,
                        // so a line containing markers from both groups ends with the second
                        // group's values. In each group, suffix takes a default value and switches
                        // to another when the line's first character equals one StringTable entry.
                        if (line.Contains(StringTable.GetString(6994)) || line.Contains(StringTable.GetString(47858)))
                        {
                            fileKind = StringTable.GetString(9858);
                            suffix = StringTable.GetString(4836);
                            if (line.Substring(0, 1) == StringTable.GetString(2230))
                            {
                                suffix = StringTable.GetString(47926);
                            }
                        }
                        if (line.Contains(StringTable.GetString(6920)) || line.Contains(StringTable.GetString(47944)))
                        {
                            fileKind = StringTable.GetString(9872);
                            suffix = StringTable.GetString(4836);
                            if (line.Substring(0, 1) == StringTable.GetString(2230))
                            {
                                suffix = StringTable.GetString(47926);
                            }
                        }
                        // This check is independent of the marker checks, so a marker line whose
                        // first two characters match a prefix is also stored as a data row.
                        if (prefixes.Contains(line.Substring(0, 2)))
                        {
                            string[] fields = line.Trim().Split(new char[] { '\t' });
                            table.Rows.Add(fields);
                        }
                    }
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
                // This is the same StringTable entry that ImportLockFile passes as a load target.
                // Any other fileKind, including null when no marker appeared, falls to the else-if
                // branches. In both branches, key then picks one of two targets.
                if (fileKind == StringTable.GetString(9858))
                {
                    if (key == StringTable.GetString(1882))
                    {
                        this.importDb.loadZLockmetrics(table, StringTable.GetString(4684), StringTable.GetString(9048));
                    }
                    else
                    {
                        this.importDb.loadZLockmetrics(table, StringTable.GetString(4684), StringTable.GetString(25542));
                    }
                }
                else if (key == StringTable.GetString(1882))
                {
                    this.importDb.loadZLockmetrics(table, StringTable.GetString(4684), StringTable.GetString(9004));
                }
                else
                {
                    this.importDb.loadZLockmetrics(table, StringTable.GetString(4684), StringTable.GetString(48010));
                }
                // The label is the file name, a separator, the suffix from the last marker line
                // and a closing fragment.
                return dialog.SafeFileName + StringTable.GetString(48026) + suffix + StringTable.GetString(43010);
            }
            return null;
        }

        /// <summary>
        /// Produces one row per item, ten rows in all, with nine text columns. Column 0 holds the
        /// item. Columns 1 to 4 come from the first row of one query, and columns 5 to 8 from the
        /// first row of a second query that differs only in one fragment. Each query must return at
        /// least one row with at least four columns, or the indexing throws. key and each item are
        /// concatenated directly into the query text.
        /// </summary>
        public DataTable BuildLockSummaryTable(string key)
        {
            DataTable result = new DataTable();
            DataTable query = new DataTable();
            List<string> items = new List<string>(new string[] { StringTable.GetString(8770), StringTable.GetString(8784), StringTable.GetString(16678), StringTable.GetString(16692), StringTable.GetString(16704), StringTable.GetString(8798), StringTable.GetString(8814), StringTable.GetString(8830), StringTable.GetString(8844), StringTable.GetString(8858) });
            // Columns.Add() with no arguments creates string columns named Column1 to Column9, so
            // numbers from the queries are stored as text.
            for (int j = 0; j <= 8; j++)
            {
                result.Columns.Add();
            }
            for (int i = 0; i <= items.Count - 1; i++)
            {
                DataRow row = result.NewRow();
                query = this.reportDb.GetSqlList(StringTable.GetString(4684), StringTable.GetString(48036) + items[i] + StringTable.GetString(40350) + key + StringTable.GetString(19582) + items[i] + StringTable.GetString(19600) + items[i] + StringTable.GetString(48088) + key + StringTable.GetString(19672));
                row[0] = items[i];
                row[1] = query.Rows[0][0];
                row[2] = query.Rows[0][1];
                row[3] = query.Rows[0][2];
                row[4] = query.Rows[0][3];
                // Order matters: row[2] already holds the raw query value, which becomes part of
                // the scalar lookup and then the start of the new cell. For a raw value v and a
                // lookup result s, the cell becomes v, a separator, s, and a closing fragment.
                // Columns 3, 6 and 7 are expanded the same way.
                row[2] = row[2] + StringTable.GetString(48106) + this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48114) + row[2] + StringTable.GetString(10056)) + StringTable.GetString(9264);
                row[3] = row[3] + StringTable.GetString(48106) + this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48114) + row[3] + StringTable.GetString(10056)) + StringTable.GetString(9264);
                query.Clear();
                query = this.reportDb.GetSqlList(StringTable.GetString(4684), StringTable.GetString(48036) + items[i] + StringTable.GetString(40350) + key + StringTable.GetString(19582) + items[i] + StringTable.GetString(19680) + items[i] + StringTable.GetString(48088) + key + StringTable.GetString(19672));
                row[5] = query.Rows[0][0];
                row[6] = query.Rows[0][1];
                row[7] = query.Rows[0][2];
                row[8] = query.Rows[0][3];
                row[6] = row[6] + StringTable.GetString(48106) + this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48114) + row[6] + StringTable.GetString(10056)) + StringTable.GetString(9264);
                row[7] = row[7] + StringTable.GetString(48106) + this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48114) + row[7] + StringTable.GetString(10056)) + StringTable.GetString(9264);
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Like the summary table, but with eight items, a different query start, and three values
        /// per query. It has no scalar lookups. Column 0 is the item, columns 1 to 3 come from the
        /// first query and columns 4 to 6 from the second. Each query result needs at least one row
        /// with three columns.
        /// </summary>
        public DataTable BuildLockDetailTable(string key)
        {
            DataTable result = new DataTable();
            DataTable query = new DataTable();
            List<string> items = new List<string>(new string[] { StringTable.GetString(8770), StringTable.GetString(8784), StringTable.GetString(8798), StringTable.GetString(8814), StringTable.GetString(8830), StringTable.GetString(8844), StringTable.GetString(8858), StringTable.GetString(16704) });
            for (int j = 0; j <= 6; j++)
            {
                result.Columns.Add();
            }
            for (int i = 0; i <= items.Count - 1; i++)
            {
                DataRow row = result.NewRow();
                query = this.reportDb.GetSqlList(StringTable.GetString(4684), StringTable.GetString(48194) + items[i] + StringTable.GetString(40350) + key + StringTable.GetString(19582) + items[i] + StringTable.GetString(19600) + items[i] + StringTable.GetString(48088) + key + StringTable.GetString(19672));
                row[0] = items[i];
                row[1] = query.Rows[0][0];
                row[2] = query.Rows[0][1];
                row[3] = query.Rows[0][2];
                query.Clear();
                query = this.reportDb.GetSqlList(StringTable.GetString(4684), StringTable.GetString(48194) + items[i] + StringTable.GetString(40350) + key + StringTable.GetString(19582) + items[i] + StringTable.GetString(19680) + items[i] + StringTable.GetString(48088) + key + StringTable.GetString(19672));
                row[4] = query.Rows[0][0];
                row[5] = query.Rows[0][1];
                row[6] = query.Rows[0][2];
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Fetches two result sets that differ only in their final fragment and pairs them by row
        /// and column index, so after must have at least as many rows and columns as before. The
        /// result has as many text columns as before. Columns 0 to 2 are copied, and each later
        /// column holds the percentage drop from before to after.
        /// </summary>
        public DataTable BuildChangePercentTable(string key)
        {
            DataTable result = new DataTable();
            DataTable before = this.reportDb.GetDataSet(StringTable.GetString(4684), StringTable.GetString(20738) + key + StringTable.GetString(2470));
            DataTable after = this.reportDb.GetDataSet(StringTable.GetString(4684), StringTable.GetString(20738) + key + StringTable.GetString(44348));
            for (int j = 0; j <= before.Columns.Count - 1; j++)
            {
                result.Columns.Add();
            }
            for (int i = 0; i <= before.Rows.Count - 1; i++)
            {
                DataRow row = result.NewRow();
                row[0] = before.Rows[i][0];
                row[1] = before.Rows[i][1];
                row[2] = before.Rows[i][2];
                for (int k = 3; k <= before.Columns.Count - 1; k++)
                {
                    double beforeValue = Convert.ToDouble(before.Rows[i][k]);
                    double afterValue = Convert.ToDouble(after.Rows[i][k]);
                    // A zero baseline would divide by zero, so the cell gets a fixed StringTable
                    // text instead of a number.
                    if (beforeValue == 0.0)
                    {
                        row[k] = StringTable.GetString(14786);
                    }
                    else
                    {
                        // A positive result means the value fell. For before 200 and after 150,
                        // (200 - 150) / 200 * 100 = 25. For before 100 and after 125 the result is
                        // -25. For before 3 and after 2 it is 33.333..., which is stored as
                        // "33.33".
                        double change = (beforeValue - afterValue) / beforeValue * 100.0;
                        row[k] = Math.Round(change, 2).ToString();
                    }
                }
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Same comparison as BuildChangePercentTable, using the same two queries. Only columns 0
        /// and 1 are copied, and percentages start at column 2. The zero-baseline text and the
        /// rounding to two decimals are also the same.
        /// </summary>
        public DataTable BuildChangePercentByRowTable(string key)
        {
            DataTable result = new DataTable();
            DataTable before = this.reportDb.GetDataSet(StringTable.GetString(4684), StringTable.GetString(20738) + key + StringTable.GetString(2470));
            DataTable after = this.reportDb.GetDataSet(StringTable.GetString(4684), StringTable.GetString(20738) + key + StringTable.GetString(44348));
            for (int j = 0; j <= before.Columns.Count - 1; j++)
            {
                result.Columns.Add();
            }
            for (int i = 0; i <= before.Rows.Count - 1; i++)
            {
                DataRow row = result.NewRow();
                row[0] = before.Rows[i][0];
                row[1] = before.Rows[i][1];
                for (int k = 2; k <= before.Columns.Count - 1; k++)
                {
                    double beforeValue = Convert.ToDouble(before.Rows[i][k]);
                    double afterValue = Convert.ToDouble(after.Rows[i][k]);
                    if (beforeValue == 0.0)
                    {
                        row[k] = StringTable.GetString(14786);
                    }
                    else
                    {
                        double change = (beforeValue - afterValue) / beforeValue * 100.0;
                        row[k] = Math.Round(change, 2).ToString();
                    }
                }
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Closes forms starting from the most recently opened one until one form remains. The loop
        /// depends on Close removing the form from OpenForms so that Count drops.
        /// </summary>
        public void CloseExtraOpenForms()
        {
            while (Application.OpenForms.Count > 1)
            {
                Application.OpenForms[Application.OpenForms.Count - 1].Close();
            }
        }

        /// <summary>
        /// Runs eight fixed statements in order through ExecuteScalar and ignores their results.
        /// </summary>
        public void DropLockTables()
        {
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48236));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48272));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48310));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48348));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48388));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48466));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48546));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48626));
        }

        /// <summary>
        /// Runs eight other fixed statements in order, also through ExecuteScalar with the results
        /// ignored.
        /// </summary>
        public void CreateLockTables()
        {
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48708));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48746));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48786));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48826));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48868));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(48948));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(49030));
            this.reportDb.ExecuteScalar(StringTable.GetString(4684), StringTable.GetString(49112));
        }

        /// <summary>
        /// Builds a 10-row grid with two columns per item, one item per query. Each query combines
        /// the item, key and da, and must return at least ten rows with at least three columns.
        /// </summary>
        public DataTable BuildPairedSqlTable(string key, string da)
        {
            List<string> items = new List<string>();
            DataTable query = new DataTable();
            DataTable result = new DataTable();
            items.Add(StringTable.GetString(8770));
            items.Add(StringTable.GetString(8784));
            items.Add(StringTable.GetString(16678));
            items.Add(StringTable.GetString(16692));
            items.Add(StringTable.GetString(16704));
            items.Add(StringTable.GetString(8798));
            items.Add(StringTable.GetString(8814));
            items.Add(StringTable.GetString(8830));
            items.Add(StringTable.GetString(8844));
            items.Add(StringTable.GetString(8858));
            for (int j = 0; j <= 19; j++)
            {
                result.Columns.Add();
            }
            for (int k = 0; k <= 9; k++)
            {
                // The rows are created empty first so that cells can be filled by index as the
                // columns for each item are filled.
                result.Rows.Add(new object[0]);
            }
            // Advances by 2 per item, so item i fills columns 2i and 2i+1. For example, the fourth
            // item (i = 3) fills columns 6 and 7, and the last of the ten items fills columns 18
            // and 19.
            int column = 0;
            for (int i = 0; i <= items.Count - 1; i++)
            {
                query = this.reportDb.GetSqlList(StringTable.GetString(4684), StringTable.GetString(49196) + items[i] + StringTable.GetString(40350) + key + StringTable.GetString(40366) + items[i] + StringTable.GetString(48) + da + StringTable.GetString(49236));
                for (int m = 0; m <= 9; m++)
                {
                    result.Rows[m][column + 1] = query.Rows[m][2];
                    // The left cell joins query columns 0 and 1 with a separator, and the right
                    // cell, written just above, holds query column 2.
                    result.Rows[m][column] = query.Rows[m][0].ToString() + StringTable.GetString(49260) + query.Rows[m][1].ToString();
                }
                column += 2;
            }
            return result;
        }

        /// <summary>
        /// Same layout as BuildPairedSqlTable, with a different query start and eight items, so it
        /// has 16 columns. Each pair holds query column 0 as text, with query column 1 beside it.
        /// The last item fills columns 14 and 15. Each query must return at least ten rows.
        /// </summary>
        public DataTable BuildPairedValueTable(string key, string da)
        {
            List<string> items = new List<string>();
            DataTable query = new DataTable();
            DataTable result = new DataTable();
            items.Add(StringTable.GetString(8770));
            items.Add(StringTable.GetString(8784));
            items.Add(StringTable.GetString(8798));
            items.Add(StringTable.GetString(8814));
            items.Add(StringTable.GetString(8830));
            items.Add(StringTable.GetString(8844));
            items.Add(StringTable.GetString(8858));
            items.Add(StringTable.GetString(16704));
            for (int j = 0; j <= 15; j++)
            {
                result.Columns.Add();
            }
            for (int k = 0; k <= 9; k++)
            {
                result.Rows.Add(new object[0]);
            }
            int column = 0;
            for (int i = 0; i <= items.Count - 1; i++)
            {
                query = this.reportDb.GetSqlList(StringTable.GetString(4684), StringTable.GetString(46506) + items[i] + StringTable.GetString(40350) + key + StringTable.GetString(40366) + items[i] + StringTable.GetString(48) + da + StringTable.GetString(49236));
                for (int m = 0; m <= 9; m++)
                {
                    result.Rows[m][column + 1] = query.Rows[m][1];
                    result.Rows[m][column] = query.Rows[m][0].ToString();
                }
                column += 2;
            }
            return result;
        }
    }
}
