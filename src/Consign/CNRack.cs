/*
 * Lists and saves godowns in the ConsRack table. fillByID loads the table row and then the pending
 * entry for the same id. insert and update share save, which sets keys and location on Rows[0] and
 * passes saveMaster a condition matching other godowns with the same name and LocId.
 */
using System.Data;
using Common;
using Consign.DAL;
using Consign.DS;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>Godowns (ConsRack).</summary>
    public class CNRack
    {
        public DataSet getConsRacks()
        {
            return get("SELECT ConsRackId, Name FROM ConsRack ORDER BY Name");
        }

        public DataSet getCNRackList(string condiString)
        {
            // condiString follows WHERE directly and must be a complete SQL condition.
            return get("SELECT ConsRack.ConsRackId, ConsRack.Name, ConsRack.ParentId, ConsRack.Mid FROM ConsRack WHERE "
                + condiString + " ORDER BY ConsRack.Name");
        }

        public DataSet getEntityProperty(string consRackId)
        {
            return get("SELECT Mid AS mid FROM ConsRack WHERE ConsRackId = " + q(consRackId));
        }

        public void fillByID(CNRackDS ds, string consRackId)
        {
            new DBHelper().fill(ds, "ConsRack", "ConsRackId = " + q(consRackId));
            BusinessRules.BusinessHelper.fillByPendingEntry(ds, "ConsRack", consRackId);
        }

        public bool insert(CNRackDS ds, ErrorData errorData)
        {
            return save(ds, errorData);
        }

        public bool update(CNRackDS ds, ErrorData errorData)
        {
            return save(ds, errorData);
        }

        public void postAnyWay(CNRackDS ds, EntryEnum entry)
        {
            new BusinessRules.BusinessHelper().postEntryMode(ds, "ConsRack", entry);
        }

        private bool save(CNRackDS ds, ErrorData errorData)
        {
            setKeys(ds, "ConsRack", "ConsRack");
            DataRow row = ds.ConsRack.Rows[0];
            setLocation(row);
            // LocId is read after setLocation has run on the row. Two godowns named "A" with
            // different LocId values do not match this condition.
            return saveMaster(ds, "ConsRack", errorData,
                "ConsRackId <> " + q(row["ConsRackId"]) + " AND LocId = " + q(row["LocId"]) + " AND Name = " + q(row["Name"]),
                "Godown " + row["Name"] + " already exists");
        }
    }
}
