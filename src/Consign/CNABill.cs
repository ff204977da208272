using System.Data;
using Common;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>A-Bill (VcTypeId #AQ386): goods arrive and are stored for a party. Each item line is a lot:
    /// ConsRefM row with ConsRefMId = the line's ConsRef_FId; D-Note lines take out of it through ConsRef_F.ConsRefMId.</summary>
    public class CNABill : CNTran
    {
        /// <summary>
        /// The lot table sits between the header and the item lines that refer to it.
        /// </summary>
        protected override string[] tables { get { return new string[] { "ConsABillM", "ConsABillAdd", "ConsRefM", "ConsRef_F" }; } }

        public DataSet getABillList(string condiString)
        {
            return getList(condiString);
        }

        public DataSet getABill(string consABillMId)
        {
            return getBill(consABillMId);
        }

        /// <summary>A-Bills of the party at the location with something still in the godown: ConsABillMId, TrackNo, Dt.</summary>
        public DataSet getPendingABillByPartyMastID(string acmastId, string acSubId, string locId)
        {
            string condi = pending + " AND m.AcmastId = " + q(acmastId);
            if (!string.IsNullOrEmpty(acSubId)) condi += " AND m.AcSubId = " + q(acSubId);
            if (!string.IsNullOrEmpty(locId)) condi += " AND m.LocId = " + q(locId);
            return get("SELECT ConsABillMId, TrackNo, Dt FROM (" + balanceSql(condi, "") + ") p"
                + " GROUP BY ConsABillMId, TrackNo, Dt ORDER BY Dt, TrackNo");
        }

        /// <summary>The lots still in the godown of the given A-Bills; idList is "id1','id2" (the quotes between ids included).</summary>
        public DataSet getPendingABillByConsABillMID(string idList)
        {
            // The caller supplies the quotes between ids; this adds only the outer pair, so one id
            // "a" becomes IN ('a').
            return get(balanceSql(pending + " AND m.ConsABillMId IN ('" + idList + "')", "") + " ORDER BY m.Dt, m.TrackNo, i.ItName");
        }

        public override bool delete(DataSet ds, ErrorData errorData)
        {
            string id = ds.Tables["ConsABillM"].Rows[0]["ConsABillMId"].ToString();
            // A ConsRef_F row whose A-Bill differs from its lot's A-Bill is a D-Note line drawing
            // on this A-Bill's lot. The A-Bill's own lines share the lot's ConsABillMId and are
            // not counted.
            if (count("ConsRef_F f JOIN ConsRefM r ON r.ConsRefMId = f.ConsRefMId", "f.ConsABillMId <> r.ConsABillMId AND r.ConsABillMId = " + q(id)) > 0)
            {
                addError(errorData, "Goods of this A-Bill have been delivered by a D-Note; it cannot be deleted");
                return false;
            }
            return base.delete(ds, errorData);
        }

        /// <summary>Keeps one ConsRefM lot per item line (ConsRefMId = ConsRef_FId) and refuses a line below what
        /// D-Notes already took out of it.</summary>
        protected override bool validate(DataSet ds, ErrorData errorData)
        {
            DataTable lines = ds.Tables["ConsRef_F"], lots = ds.Tables["ConsRefM"];
            // This applies the same D-Note rule as delete, summed per lot.
            DataTable taken = get("SELECT d.ConsRefMId, SUM(d.Qty) AS Qty, SUM(d.TQty) AS TQty FROM ConsRef_F d JOIN ConsRefM r ON r.ConsRefMId = d.ConsRefMId"
                + " WHERE d.ConsABillMId <> r.ConsABillMId AND r.ConsABillMId = " + q(ds.Tables["ConsABillM"].Rows[0]["ConsABillMId"]) + " GROUP BY d.ConsRefMId").Tables[0];
            bool ok = true;
            foreach (DataRow took in taken.Rows)
            {
                // A lot's id equals its line's ConsRef_FId, so the line is found by the lot id. If
                // no line is found, that line was removed although D-Notes drew on it. For
                // example, if D-Notes took 6, a line of 6 passes and a line of 5 is refused.
                DataRow line = lines.Rows.Find(took["ConsRefMId"]);
                if (line == null || num(line["Qty"]) < num(took["Qty"]) || num(line["TQty"]) < num(took["TQty"]))
                {
                    addError(errorData, "Item " + (line == null ? took["ConsRefMId"] : line["ConsItemId"]) + ": D-Notes already delivered "
                        + took["Qty"] + " / " + took["TQty"]);
                    ok = false;
                }
            }
            // Select() returns an array, so deleting inside the loop is allowed. Lots whose line
            // is gone are deleted with it.
            foreach (DataRow lot in lots.Select())
                if (lines.Rows.Find(lot["ConsRefMId"]) == null) lot.Delete();
            foreach (DataRow line in lines.Select())
            {
                // Values are assigned only when they differ, so an unchanged row stays Unchanged
                // and is not written again.
                if (!line["ConsRef_FId"].Equals(line["ConsRefMId"])) line["ConsRefMId"] = line["ConsRef_FId"];
                // The Rows.Add values go to the first two ConsRefM columns in order: lot id, then
                // A-Bill id.
                DataRow lot = lots.Rows.Find(line["ConsRef_FId"]) ?? lots.Rows.Add(line["ConsRef_FId"], line["ConsABillMId"]);
                if (!lot["ConsItemId"].Equals(line["ConsItemId"])) lot["ConsItemId"] = line["ConsItemId"];
            }
            // The lots are synced even when this returns false.
            return ok;
        }

        private static decimal num(object value)
        {
            // An empty quantity counts as 0.
            return isEmpty(value) ? 0 : System.Convert.ToDecimal(value);
        }
    }
}
