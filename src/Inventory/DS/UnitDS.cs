/*
 * Builds the Unit table in code with UnitId, UnitName and Mid as strings, keyed on UnitId.
 */
using System.Data;

namespace Inventory.DS
{
    /// <summary>Units of measure (table Unit).</summary>
    public class UnitDS : DataSet
    {
        public UnitDS()
        {
            DataSetName = "UnitDS";
            DataTable unit = Tables.Add("Unit");
            unit.Columns.Add("UnitId", typeof(string));
            unit.Columns.Add("UnitName", typeof(string));
            unit.Columns.Add("Mid", typeof(string));
            // The key makes a second row with the same UnitId throw on add.
            unit.PrimaryKey = new DataColumn[] { unit.Columns["UnitId"] };
        }

        public DataTable Unit { get { return Tables["Unit"]; } }
    }
}
