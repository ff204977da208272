/*
 * Manages item groups, which are ConsItem rows with IsGroup = 1, using the same CNItemDS as the
 * items. insert and update share save. save sets keys and location, forces IsGroup to 1, and
 * passes saveMaster a condition that matches other groups with the same ItName.
 */
using System.Data;
using Common;
using Consign.DS;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>Consignment item groups: ConsItem rows with IsGroup = 1; the top of the tree is "#ROOT".</summary>
    public class CNItemGroup
    {
        public DataSet getCNItemGroupList(string condiString)
        {
            // ItParentId is returned under the alias Un, in the same position as the unit in the
            // item list.
            return get("SELECT ConsItem.ConsItemId, ConsItem.ItParentId AS Un, ConsItem.Mid, ConsItem.ItName FROM ConsItem"
                + " WHERE ConsItem.IsGroup = 1 AND " + condiString + " ORDER BY ConsItem.ItName");
        }

        /// <summary>Groups for the parent combos: ItMastId (= ConsItemId), ItName, with the "#ROOT" row first.</summary>
        public DataSet getCNItemGroups()
        {
            // The ORDER BY applies to the whole UNION, so the '#ROOT' row with Lvl 0 sorts ahead
            // of every group, which all have Lvl 1.
            return get("SELECT '#ROOT' AS ItMastId, 'ROOT' AS ItName, 0 AS Lvl UNION ALL"
                + " SELECT ConsItemId, ItName, 1 FROM ConsItem WHERE IsGroup = 1 ORDER BY Lvl, ItName");
        }

        public DataSet getEntityProperty(string consItemId)
        {
            // Groups live in ConsItem too, so the item query serves them unchanged.
            return new CNItem().getEntityProperty(consItemId);
        }

        public bool insert(CNItemDS ds, ErrorData errorData)
        {
            return save(ds, errorData);
        }

        public bool update(CNItemDS ds, ErrorData errorData)
        {
            return save(ds, errorData);
        }

        public void postAnyWay(CNItemDS ds, EntryEnum entry)
        {
            new BusinessRules.BusinessHelper().postEntryMode(ds, "ConsItem", entry);
        }

        private bool save(CNItemDS ds, ErrorData errorData)
        {
            setKeys(ds, "ConsItem", "ConsItem");
            DataRow row = ds.ConsItem.Rows[0];
            setLocation(row);
            row["IsGroup"] = 1;
            // Group names must be unique only among groups. An item and a group may share a name,
            // and the group's own id is excluded.
            return saveMaster(ds, "ConsItem", errorData,
                "ConsItemId <> " + q(row["ConsItemId"]) + " AND IsGroup = 1 AND ItName = " + q(row["ItName"]),
                "Group Name " + row["ItName"] + " already exists");
        }
    }
}
