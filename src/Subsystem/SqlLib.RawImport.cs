namespace Subsystem
{
    using System.Data;
    using System.Data.SQLite;

    public partial class SqlLib
    {
        /// <summary>
        /// Writes a raw import (type 6: the 46 columns Hue .. Bs, by position) to table RawData_&lt;fileSel&gt;, the raw twin of insertZdata2.
        /// </summary>
        public void insertRawData2(DataTable tableName, string filename, string fileSel)
        {
            DataTable table1 = tableName.Copy();
            using (SQLiteConnection sqliteconnection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename))
            {
                sqliteconnection.Open();
                using (SQLiteTransaction sqlitetransaction = sqliteconnection.BeginTransaction())
                using (SQLiteCommand sqlitecommand = new SQLiteCommand(sqliteconnection))
                {
                    sqlitecommand.CommandText = "DELETE FROM RawData_" + fileSel + ";";
                    sqlitecommand.ExecuteNonQuery();
                    string values = "";
                    foreach (DataColumn column in table1.Columns)
                    {
                        values += (values == "" ? "@p" : ",@p") + column.Ordinal;
                        sqlitecommand.Parameters.Add(new SQLiteParameter("@p" + column.Ordinal));
                    }
                    sqlitecommand.CommandText = "INSERT OR IGNORE INTO RawData_" + fileSel + " VALUES(" + values + ")";
                    foreach (DataRow dr in table1.Rows)
                    {
                        for (int i = 0; i < table1.Columns.Count; i++)
                        {
                            sqlitecommand.Parameters[i].Value = dr[i];
                        }
                        sqlitecommand.ExecuteNonQuery();
                    }
                    sqlitetransaction.Commit();
                }
            }
        }
    }
}
