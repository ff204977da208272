using System;
using System.Data;
using System.Globalization;

namespace Common
{
    public static class Utility
    {
        /// <summary>
        /// A date as shown by a date editor (Value.ToString()) in the form the database takes: yyyy-MM-dd.
        /// </summary>
        public static string CleanDate(string dateText)
        {
            return DateTime.Parse(dateText).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Copies the rows of every table of source into the table of the same name in target.
        /// </summary>
        public static void dumpDSToDS(DataSet source, DataSet target)
        {
            if (source == null)
                return;
            target.Merge(source, false, MissingSchemaAction.Ignore);
        }

        public static bool isNumber(string value)
        {
            int number;
            return int.TryParse(value, out number);
        }

        /// <summary>
        /// Whole days from fromDate to toDate (dates only).
        /// </summary>
        public static int dayDifference(DateTime fromDate, DateTime toDate)
        {
            return (toDate.Date - fromDate.Date).Days;
        }
    }
}
