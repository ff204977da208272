using System.Data;
using Common;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>D-Note (VcTypeId #AQ387): goods go back to the party out of A-Bill lots (ConsRef_F.ConsRefMId);
    /// ConsABills lists the A-Bills it draws on (RefConsABillMId).</summary>
    public class CNDNote : CNTran
    {
        protected override string[] tables { get { return new string[] { "ConsABillM", "ConsABillAdd", "ConsABills", "ConsRef_F" }; } }

        public DataSet getDNoteList(string condiString)
        {
            return getList(condiString);
        }

        public DataSet getDNote(string consABillMId)
        {
            return getBill(consABillMId);
        }

        /// <summary>The A-Bills a D-Note draws on: ConsABillMId (the A-Bill), TrackNo, Dt.</summary>
        public DataSet getConsABillsByConsABillMId(string consABillMId)
        {
            return get("SELECT m.ConsABillMId, m.TrackNo, m.Dt FROM ConsABills s JOIN ConsABillM m ON m.ConsABillMId = s.RefConsABillMId"
                + " WHERE s.ConsABillMId = " + q(consABillMId) + " ORDER BY m.Dt, m.TrackNo");
        }

        /// <summary>Drops the blank ConsABills rows; every line must take out of an A-Bill lot no more than is left in it.</summary>
        protected override bool validate(DataSet ds, ErrorData errorData)
        {
            foreach (DataRow row in ds.Tables["ConsABills"].Select("RefConsABillMId IS NULL"))
                row.Delete();
            DataTable lines = ds.Tables["ConsRef_F"];
            string ids = "";
            foreach (DataRow row in lines.Select())
                ids += (ids == "" ? "" : ",") + q(row["ConsRefMId"]);
            if (ids == "") return true;
            DataTable bal = get(balanceSql("f.ConsRefMId IN (" + ids + ")", ds.Tables["ConsABillM"].Rows[0]["ConsABillMId"].ToString())).Tables[0];
            bool ok = true;
            foreach (DataRow row in lines.Select())
            {
                DataRow[] lot = bal.Select("ConsRefMId = " + fq(row["ConsRefMId"]));
                decimal qty = 0, tqty = 0;
                foreach (DataRow other in lines.Select("ConsRefMId = " + fq(row["ConsRefMId"])))
                {
                    qty += isEmpty(other["Qty"]) ? 0 : (decimal)other["Qty"];
                    tqty += isEmpty(other["TQty"]) ? 0 : (decimal)other["TQty"];
                }
                if (lot.Length == 0 || qty > (decimal)lot[0]["BalQty"] || tqty > (decimal)lot[0]["BalTQty"])
                {
                    addError(errorData, "A-Bill " + row["ABillNo"] + ", item " + new Consign.DAL.DBHelper().getScalar(
                        "SELECT CitCode FROM ConsItem WHERE ConsItemId = " + q(row["ConsItemId"])) + ": more than the balance "
                        + (lot.Length == 0 ? "0 / 0" : lot[0]["BalQty"] + " / " + lot[0]["BalTQty"]));
                    ok = false;
                }
            }
            return ok;
        }
    }
}
