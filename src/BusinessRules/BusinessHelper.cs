using System;
using System.Data;
using Common;
using Consign.DAL;
using MySqlConnector;

namespace BusinessRules
{
    /// <summary>
    /// Keys, blank records and pending entries for the screens' DataSets.
    /// A table's key column is named after the table: ConsABillM -> ConsABillMId.
    /// </summary>
    public class BusinessHelper
    {
        /// <summary>
        /// A new, unique key: the location (without '#') and a counter kept in table IdGen, e.g. LOC1-00000042.
        /// </summary>
        public static string NewPrimaryID(string tableName)
        {
            long counter;
            using (MySqlConnection con = DBHelper.getConnection())
            using (MySqlCommand cmd = new MySqlCommand(
                "INSERT INTO IdGen (IdGenId, LastNo) VALUES ('ID', LAST_INSERT_ID(1)) " +
                "ON DUPLICATE KEY UPDATE LastNo = LAST_INSERT_ID(LastNo + 1); SELECT LAST_INSERT_ID();", con))
            {
                counter = Convert.ToInt64(cmd.ExecuteScalar());
            }
            string loc = Settings.locationInfo.locationID == null ? string.Empty : Settings.locationInfo.locationID.Replace("#", string.Empty);
            return loc + "-" + counter.ToString("D8");
        }

        /// <summary>
        /// The key a new record starts with (CreateBlank).
        /// </summary>
        public static string getTranNumber()
        {
            return NewPrimaryID(null);
        }

        /// <summary>
        /// Gives the key column of every table (TableName + "Id") a new key as its default value.
        /// </summary>
        public static void SetPrimaryId(DataSet ds)
        {
            foreach (DataTable table in ds.Tables)
            {
                if (table.Columns.Contains(table.TableName + "Id"))
                    table.Columns[table.TableName + "Id"].DefaultValue = NewPrimaryID(table.TableName);
            }
        }

        /// <summary>
        /// Adds one blank row to every table of ds. The row of tableName gets the key tranNumber; every table that has
        /// the column tableName + "Id" is linked to it; LocId is the working location.
        /// </summary>
        public static void CreateBlank(DataSet ds, string tableName, string tranNumber)
        {
            string keyColumn = tableName + "Id";
            foreach (DataTable table in ds.Tables)
            {
                DataRow row = table.NewRow();
                if (table.Columns.Contains(keyColumn))
                {
                    row[keyColumn] = tranNumber;
                    if (table.TableName != tableName)
                        table.Columns[keyColumn].DefaultValue = tranNumber;
                }
                if (table.Columns.Contains("LocId"))
                    row["LocId"] = Settings.locationInfo.locationID;
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Copies the key of the first row of tableName into the column keyColumn of every other table.
        /// </summary>
        public static void FillLink(DataSet ds, string tableName, string keyColumn)
        {
            object key = ds.Tables[tableName].Rows[0][keyColumn];
            foreach (DataTable table in ds.Tables)
            {
                if (table.TableName == tableName || !table.Columns.Contains(keyColumn))
                    continue;
                table.Columns[keyColumn].DefaultValue = key;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && !row[keyColumn].Equals(key))
                        row[keyColumn] = key;
                }
            }
        }

        /// <summary>
        /// Adds a blank row to every table that has no rows.
        /// </summary>
        public static void createBlankForEmptyTables(DataSet ds)
        {
            foreach (DataTable table in ds.Tables)
            {
                if (table.Rows.Count == 0)
                    table.Rows.Add(table.NewRow());
            }
        }

        /// <summary>
        /// The date and time of the database server.
        /// </summary>
        public static DateTime getEntryDt()
        {
            return Convert.ToDateTime(new DBHelper().getScalar("SELECT NOW()"));
        }

        /// <summary>
        /// Keeps the record (ds as XML) in table PendingEntry instead of saving it, replacing an earlier pending entry
        /// of the same record. The record's key is ds.Tables[factTable].Rows[0][factTable + "Id"].
        /// </summary>
        public bool postEntryMode(DataSet ds, string factTable, EntryEnum entry)
        {
            string factId = ds.Tables[factTable].Rows[0][factTable + "Id"].ToString();
            new DBHelper().execute(
                "DELETE FROM PendingEntry WHERE FactTable = " + DBHelper.quote(factTable) + " AND FactId = " + DBHelper.quote(factId) + "; " +
                "INSERT INTO PendingEntry (PendingEntryId, FactTable, FactId, EntryMode, UserId, LocId, EntryDt, DSXml) VALUES (" +
                DBHelper.quote(NewPrimaryID("PendingEntry")) + ", " + DBHelper.quote(factTable) + ", " + DBHelper.quote(factId) + ", " +
                (int)entry + ", " + DBHelper.quote(Settings.userInfo.userId) + ", " + DBHelper.quote(Settings.locationInfo.locationID) +
                ", NOW(), " + DBHelper.quote(ds.GetXml()) + ")");
            return true;
        }

        /// <summary>
        /// A record kept by postEntryMode is in no table yet: when ds.Tables[factTable] is empty, fills ds from the record's pending entry.
        /// </summary>
        public static void fillByPendingEntry(DataSet ds, string factTable, string factId)
        {
            if (ds.Tables[factTable].Rows.Count > 0)
                return;
            object xml = new DBHelper().getScalar("SELECT DSXml FROM PendingEntry WHERE FactTable = " + DBHelper.quote(factTable) + " AND FactId = " + DBHelper.quote(factId));
            if (xml != null && xml != DBNull.Value)
                ds.ReadXml(new System.IO.StringReader(xml.ToString()), XmlReadMode.IgnoreSchema);
        }
    }
}
