using System;
using System.Data;
using Common;
using Consign.DAL;

namespace Consign
{
    /// <summary>Small helpers shared by the consignment business classes.</summary>
    internal static class CNHelper
    {
        public const string ABill = "#AQ386", DNote = "#AQ387";

        public static string q(object value)
        {
            return DBHelper.quote(value == null ? string.Empty : value.ToString());
        }

        public static bool isEmpty(object value)
        {
            return value == null || value == DBNull.Value || value.ToString() == string.Empty;
        }

        public static DataSet get(string sql)
        {
            return new DBHelper().getDataSet(sql);
        }

        public static int count(string table, string condiString)
        {
            return Convert.ToInt32(new DBHelper().getScalar("SELECT COUNT(*) FROM " + table + " WHERE " + condiString));
        }

        /// <summary>A value as a literal in a DataTable.Select filter.</summary>
        public static string fq(object value)
        {
            return "'" + (value == null ? string.Empty : value.ToString()).Replace("'", "''") + "'";
        }

        public static void addError(ErrorData errorData, string msg)
        {
            errorData.ErrorData.AddErrorDataRow((int)ResponseType.ValidationError, msg);
        }

        /// <summary>Gives every new row without a key a new one (<Table>Id) and links the rows of the other tables to the master key.</summary>
        public static void setKeys(DataSet ds, string master, params string[] tables)
        {
            string masterKey = master + "Id";
            DataRow masterRow = ds.Tables[master].Rows[0];
            foreach (string table in tables)
                foreach (DataRow row in ds.Tables[table].Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    if (isEmpty(row[table + "Id"])) row[table + "Id"] = BusinessRules.BusinessHelper.NewPrimaryID(table);
                    if (table != master && !row[masterKey].Equals(masterRow[masterKey])) row[masterKey] = masterRow[masterKey];
                }
        }

        /// <summary>Fills the location, PH and entering user of a new master row when the blank row left them empty.</summary>
        public static void setLocation(DataRow row)
        {
            if (row.Table.Columns.Contains("EntBy") && isEmpty(row["EntBy"])) row["EntBy"] = Settings.userInfo.userId;
            if (row.Table.Columns.Contains("LocId") && isEmpty(row["LocId"])) row["LocId"] = Settings.locationInfo.locationID;
            if (row.Table.Columns.Contains("PHId") && isEmpty(row["PHId"])) row["PHId"] = Settings.companyInfo.ActivePHID;
        }

        /// <summary>Writes a one-row master table; refuses it through errorData when a row matches dupCondi.</summary>
        public static bool saveMaster(DataSet ds, string table, ErrorData errorData, string dupCondi, string dupMsg)
        {
            if (dupCondi != null && count(table, dupCondi) > 0)
            {
                addError(errorData, dupMsg);
                return false;
            }
            new DBHelper().save(ds, table);
            return true;
        }

        public static void deleteAll(DataSet ds, params string[] tables)
        {
            foreach (string table in tables)
                foreach (DataRow row in ds.Tables[table].Select())
                    row.Delete();
        }
    }
}
