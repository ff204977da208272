/*
 * Reads and saves units. insert assigns an id when the row has none, and both insert and update go
 * through save. save refuses a name already used by another unit, then writes the "Unit" table.
 */
using System;
using System.Data;
using Common;
using Consign.DAL;

namespace Inventory
{
    /// <summary>Units of measure (table Unit).</summary>
    public class UnitInv
    {
        public DataSet getUnits()
        {
            return new DBHelper().getDataSet("SELECT UnitId, UnitName FROM Unit ORDER BY UnitName");
        }

        public void fillByID(DataSet ds, string unitId)
        {
            new DBHelper().fill(ds, "Unit", "UnitId = " + DBHelper.quote(unitId));
        }

        public bool insert(DataSet ds, ErrorData errorData)
        {
            DataRow row = ds.Tables["Unit"].Rows[0];
            // An id already set, for example by the screen's SetPrimaryId, is kept. Only a null or
            // empty one is replaced.
            if (row.IsNull("UnitId") || row["UnitId"].ToString() == string.Empty)
                row["UnitId"] = BusinessRules.BusinessHelper.NewPrimaryID("Unit");
            return save(ds, errorData);
        }

        public bool update(DataSet ds, ErrorData errorData)
        {
            return save(ds, errorData);
        }

        private bool save(DataSet ds, ErrorData errorData)
        {
            DataRow row = ds.Tables["Unit"].Rows[0];
            DBHelper db = new DBHelper();
            // This counts other units with the same name. For example, renaming unit U2 to a name
            // U1 holds gives a count of 1 and stops the save. Resaving U2 under its own name
            // counts 0.
            if (Convert.ToInt32(db.getScalar("SELECT COUNT(*) FROM Unit WHERE UnitName = " + DBHelper.quote(row["UnitName"].ToString())
                + " AND UnitId <> " + DBHelper.quote(row["UnitId"].ToString()))) > 0)
            {
                // UnitInvDetail shows the ErrorMsg of the first error row.
                errorData.ErrorData.AddErrorDataRow((int)ResponseType.ValidationError, "Unit " + row["UnitName"] + " already exists");
                return false;
            }
            db.save(ds, "Unit");
            return true;
        }
    }
}
