using System;
using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// Transaction sub-types (table Allmast); AllParentId is the transaction type, e.g. #AQ386 A-Bill, #AQ387 D-Note.
    /// </summary>
    public class Allmast
    {
        /// <summary>
        /// The sub-types of a transaction type: AllmastId, Name, Pfix.
        /// </summary>
        public DataSet getBySecIdList(string entityID)
        {
            return new DBHelper().getDataSet("SELECT AllmastId, Name, Pfix FROM Allmast WHERE AllParentId = " + DBHelper.quote(entityID) +
                " ORDER BY Name");
        }

        /// <summary>
        /// The numbering (Nomast.NoId) of a sub-type.
        /// </summary>
        public string getNOID(string allmastId)
        {
            return Convert.ToString(new DBHelper().getScalar("SELECT NoId FROM Allmast WHERE AllmastId = " + DBHelper.quote(allmastId)));
        }
    }
}
