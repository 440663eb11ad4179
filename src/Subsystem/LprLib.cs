namespace Subsystem
{
    using System.Collections.Generic;
    using System.Data;

    public class LprLib
    {
        // Removes, in place, every row after the first for each value of the column.
        public void RemoveDuplicateRows(DataTable table, string columnName)
        {
            HashSet<object> seen = new HashSet<object>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (!seen.Add(table.Rows[i][columnName]))
                {
                    table.Rows.RemoveAt(i--);
                }
            }
        }
    }
}
