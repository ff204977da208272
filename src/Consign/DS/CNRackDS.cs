/*
 * Holds the ConsRack table, whose columns are all strings and whose primary key is ConsRackId.
 */
using System.Data;

namespace Consign.DS
{
    /// <summary>Godowns (table ConsRack).</summary>
    public class CNRackDS : DataSet
    {
        public CNRackDS()
        {
            DataSetName = "CNRackDS";
            DSHelper.addTable(this, "ConsRack", "ConsRackId,Name,ParentId,LocId,Mid,EntBy,ApprovedBy");
        }

        public DataTable ConsRack { get { return Tables["ConsRack"]; } }
    }
}
