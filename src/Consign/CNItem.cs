/*
 * Reads and saves consignment items, which are the ConsItem rows whose IsGroup is 0. The list and
 * property methods build SQL text and pass it to CNHelper's get. fillByID fills the DataSet from
 * the table and then calls BusinessHelper.fillByPendingEntry with the same table and id. insert
 * and update both run prepare first and then give saveMaster a duplicate condition and a message.
 * The two conditions differ: insert's condition also matches the row's own ConsItemId, while
 * update's condition excludes it.
 */
using System.Data;
using Common;
using Consign.DAL;
using Consign.DS;
using Consign.Model;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>Consignment items (ConsItem rows with IsGroup = 0).</summary>
    public class CNItem
    {
        public DataSet getCNItemList(string condiString)
        {
            // UnitId is returned under the alias Un. condiString is placed directly after "IsGroup
            // = 0 AND", so it must be a complete SQL condition; an empty string would leave "AND
            // ORDER BY".
            return get("SELECT ConsItem.ConsItemId, ConsItem.CitCode, ConsItem.ItName, ConsItem.UnitId AS Un, ConsItem.Mid FROM ConsItem"
                + " WHERE ConsItem.IsGroup = 0 AND " + condiString + " ORDER BY ConsItem.ItName");
        }

        public DataSet getEntityProperty(string consItemId)
        {
            return get("SELECT Mid AS mid FROM ConsItem WHERE ConsItemId = " + q(consItemId));
        }

        public void fillByID(DataSet ds, string consItemId)
        {
            new DBHelper().fill(ds, "ConsItem", "ConsItemId = " + q(consItemId));
            // This runs after the table fill and uses the same table name and id.
            BusinessRules.BusinessHelper.fillByPendingEntry(ds, "ConsItem", consItemId);
        }

        public CNItemAct getCNItemProperties(string consItemId)
        {
            CNItemAct act = new CNItemAct();
            DataTable dt = get("SELECT UnitId, TUnitId FROM ConsItem WHERE ConsItemId = " + q(consItemId)).Tables[0];
            // When no row matches, both fields of the CNItemAct keep their default null.
            if (dt.Rows.Count > 0)
            {
                act.unitId = dt.Rows[0]["UnitId"].ToString();
                act.tunitId = dt.Rows[0]["TUnitId"].ToString();
            }
            return act;
        }

        public bool insert(CNItemDS ds, ErrorData errorData)
        {
            DataRow row = prepare(ds);
            // For example, with id 'X' and code 'C1', this matches row X itself or any item coded
            // C1. Groups are never matched, because of the IsGroup = 0 test.
            return saveMaster(ds, "ConsItem", errorData,
                "ConsItemId = " + q(row["ConsItemId"]) + " OR (IsGroup = 0 AND CitCode = " + q(row["CitCode"]) + ")",
                "Item Code " + row["CitCode"] + " already exists");
        }

        public bool update(CNItemDS ds, ErrorData errorData)
        {
            DataRow row = prepare(ds);
            // The row's own id is excluded, so saving an item unchanged does not conflict with
            // itself.
            return saveMaster(ds, "ConsItem", errorData,
                "ConsItemId <> " + q(row["ConsItemId"]) + " AND IsGroup = 0 AND CitCode = " + q(row["CitCode"]),
                "Item Code " + row["CitCode"] + " already exists");
        }

        public void postAnyWay(CNItemDS ds, EntryEnum entry)
        {
            new BusinessRules.BusinessHelper().postEntryMode(ds, "ConsItem", entry);
        }

        /// <summary>
        /// Only Rows[0] is handled. setKeys runs before the row is read, and IsGroup is forced to 0
        /// on every save.
        /// </summary>
        private static DataRow prepare(CNItemDS ds)
        {
            setKeys(ds, "ConsItem", "ConsItem");
            DataRow row = ds.ConsItem.Rows[0];
            setLocation(row);
            row["IsGroup"] = 0;
            return row;
        }
    }
}
