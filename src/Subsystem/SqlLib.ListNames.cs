using System.Collections.Generic;

namespace Subsystem
{
    public partial class SqlLib
    {
        /// <summary>
        /// The ListName of every list in table tablename (ChannelLists or NeutralNumbersLists), for the list editor.
        /// </summary>
        public List<string> GetDatatableList(string filename, string tablename)
        {
            return SingleColumnToList(filename, "SELECT ListName FROM " + tablename, 0);
        }
    }
}
