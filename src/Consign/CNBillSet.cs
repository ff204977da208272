using System.Data;
using Consign.Model;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>Consignment bill sub-types (Allmast rows under the A-Bill / D-Note types).</summary>
    public class CNBillSet
    {
        public DataSet getCNBillTypeList(string condiString)
        {
            return get("SELECT Allmast.AllmastId, Allmast.Name, Allmast.Pfix FROM Allmast WHERE " + condiString + " ORDER BY Allmast.Name");
        }

        /// <summary>The sub-type's default party a/c, default section and whether any section may be chosen.</summary>
        public CNBillTypeAct getcnBillTypeProperties(string vcTypeSubId)
        {
            CNBillTypeAct act = new CNBillTypeAct();
            DataTable dt = get("SELECT AcmastId, SecId, AllowAnySec FROM Allmast WHERE AllmastId = " + q(vcTypeSubId)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                act.acmastID = dt.Rows[0]["AcmastId"].ToString();
                act.secID = dt.Rows[0]["SecId"].ToString();
                act.allowanySec = isEmpty(dt.Rows[0]["AllowAnySec"]) ? 0 : System.Convert.ToInt32(dt.Rows[0]["AllowAnySec"]);
            }
            return act;
        }
    }
}
