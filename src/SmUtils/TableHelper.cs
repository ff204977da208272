/*
 * Deletes data rows in bulk.
 */
using System.Data;

namespace SmUtils
{
    public static class TableHelper
    {
        public static void deleteRows(DataRow[] rows)
        {
            foreach (DataRow row in rows)
                row.Delete();
        }

        public static void deleteRows(DataTable table)
        {
            // Select() with no arguments returns the current rows as an array, so Delete can
            // change the table while the loop runs over the array.
            deleteRows(table.Select());
        }
    }
}
