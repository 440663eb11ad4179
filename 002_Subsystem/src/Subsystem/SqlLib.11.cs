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
    }
}
