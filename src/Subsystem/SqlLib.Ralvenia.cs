namespace Subsystem
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;

    public partial class SqlLib
    {
        // Values of column col of every row the query returns.
        public List<string> SingleColumnToList(string filename, string sql, int col)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in GetDataSet(filename, sql).Rows)
            {
                list.Add(row[col].ToString());
            }
            return list;
        }

        // Saves a named protocol: its old rows (column 0 = the name) are deleted, then every row is inserted by column name.
        public void LoadRALVENIACustomProtocol(DataTable tableName, string filename, string sqltable, string protocolName)
        {
            using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";foreign keys=true"))
            {
                cnn.Open();
                using (SQLiteTransaction dbTrans = cnn.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                {
                    string[] columns = tableName.Columns.Cast<DataColumn>().Select(c => "\"" + c.ColumnName + "\"").ToArray();
                    cmd.CommandText = "DELETE FROM " + sqltable + " WHERE " + columns[0] + " = @name";
                    cmd.Parameters.AddWithValue("@name", protocolName);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "INSERT INTO " + sqltable + "(" + string.Join(",", columns) + ") VALUES(" + string.Join(",", columns.Select((c, i) => "@p" + i)) + ")";
                    foreach (DataRow dr in tableName.Rows)
                    {
                        cmd.Parameters.Clear();
                        for (int i = 0; i < columns.Length; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, dr[i]);
                        }
                        cmd.ExecuteNonQuery();
                    }
                    dbTrans.Commit();
                }
            }
        }

        // The 10 lowest (NEG_VALUE) and 10 highest (POS_VALUE) of (id, unit, value) rows, each row counted once, written to sqltable.
        public void createTop10(DataTable tableName, string filename, string sqltable)
        {
            DataTable top = new DataTable();
            top.Columns.Add("EQUIP_TRKNG_NUM_ID");
            top.Columns.Add("Unit");
            top.Columns.Add("Value", typeof(double));
            top.Columns.Add("NEG_VALUE", typeof(double));
            top.Columns.Add("POS_VALUE", typeof(double));
            List<DataRow> rows = tableName.AsEnumerable().GroupBy(r => r[0] + "|" + r[1] + "|" + r[2]).Select(g => g.First()).ToList();
            List<DataRow> neg = rows.OrderBy(r => Convert.ToDouble(r[2])).Take(10).ToList();
            List<DataRow> pos = rows.OrderByDescending(r => Convert.ToDouble(r[2])).Take(10).ToList();
            foreach (DataRow r in rows.Where(r => neg.Contains(r) || pos.Contains(r)))
            {
                top.Rows.Add(r[0], r[1], r[2], neg.Contains(r) ? r[2] : DBNull.Value, pos.Contains(r) ? r[2] : DBNull.Value);
            }
            InsertSmallTable(filename, top, sqltable);
        }

        // Snapshot of the main grid (its header texts as columns) in table RALVENIA_TBSource.
        public void InsertRALVENIA_TBSource(string filename, DataTable tableName)
        {
            sqlCommand(filename, "DROP TABLE IF EXISTS RALVENIA_TBSource");
            sqlCommand(filename, "CREATE TABLE RALVENIA_TBSource(" + string.Join(",", tableName.Columns.Cast<DataColumn>().Select(c => QuoteTableName(c.ColumnName))) + ")");
            InsertSmallTable(filename, tableName, "RALVENIA_TBSource");
        }

        // Replaces the rows of the report table (EQUIPT_ID, EQUIP_TRKNG_NUM_ID, Unit, Value), as loadFFTrpt does for its table.
        public void loadJTFArpt(DataTable tableName, string filename, string table)
        {
            InsertSmallTable(filename, tableName, table);
        }
    }
}
