using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// Print settings of a transaction sub-type (kept on Allmast).
    /// </summary>
    public class BillSet
    {
        /// <summary>
        /// Tables[0].Rows[0]: AllmastId, IsDirectPrint (1 = print without preview), RepName (report file, may be empty).
        /// </summary>
        public DataSet getById(string vcTypeSubId)
        {
            return new DBHelper().getDataSet("SELECT AllmastId, IsDirectPrint, RepName FROM Allmast WHERE AllmastId = " + DBHelper.quote(vcTypeSubId));
        }
    }
}
