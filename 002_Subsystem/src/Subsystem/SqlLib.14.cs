using System.Collections.Generic;
using System.Data.SQLite;

namespace Subsystem
{
    public partial class SqlLib
    {
        /// <summary>
        /// The ListName of every list in table tablename (ChannelLists or NeutralNumbersLists), for the list editor.
        /// </summary>
        public List<string> GetDatatableList(string filename, string tablename)
        {
            List<string> list = new List<string>();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Globals.dbPath + filename))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand("SELECT ListName FROM " + tablename, connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(reader[0].ToString());
                    }
                }
            }
            return list;
        }
    }
}
