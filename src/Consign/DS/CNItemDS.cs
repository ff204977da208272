/*
 * Holds the single typed table ConsItem, which serves both items and groups. IsGroup is an int
 * column and every other column is a string. DSHelper makes ConsItemId the primary key.
 */
using System.Data;

namespace Consign.DS
{
    /// <summary>Consignment items and item groups (table ConsItem; a group has IsGroup = 1).</summary>
    public class CNItemDS : DataSet
    {
        public CNItemDS()
        {
            DataSetName = "CNItemDS";
            // The typed table is passed in so that the ConsItem property can cast it back.
            DSHelper.addTable(this, new ConsItemDataTable(), "ConsItemId,CitCode,ItName,ItNameK,ItAliasName,ItParentId,UnitId,TUnitId,IsGroup:i,LocId,Mid,EntBy,ApprovedBy");
        }

        /// <summary>
        /// The cast holds because the constructor adds a ConsItemDataTable under this name.
        /// </summary>
        public ConsItemDataTable ConsItem { get { return (ConsItemDataTable)Tables["ConsItem"]; } }

        public class ConsItemDataTable : DataTable
        {
            public ConsItemDataTable() { TableName = "ConsItem"; }
            /// <summary>
            /// These look columns up by name and return null if a column is absent.
            /// </summary>
            public DataColumn ConsItemIdColumn { get { return Columns["ConsItemId"]; } }
            public DataColumn ItNameColumn { get { return Columns["ItName"]; } }
            public DataColumn ItNameKColumn { get { return Columns["ItNameK"]; } }
            public DataColumn ItParentIdColumn { get { return Columns["ItParentId"]; } }
            public DataColumn MidColumn { get { return Columns["Mid"]; } }
        }
    }
}
