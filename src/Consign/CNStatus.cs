using System;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>Godown stock of a consignment item: what A-Bills brought in less what D-Notes took out (bills not cancelled).</summary>
    public class CNStatus
    {
        /// <summary>Current Qty of the item for the PH; the other filters apply when given.</summary>
        public decimal getCurrentCNItStock(string consItemId, string phId, string locId, string consRackId, DateTime? fromDt, DateTime? toDt)
        {
            string condi = "";
            if (fromDt != null) condi += " AND m.Dt >= " + q(fromDt.Value.ToString("yyyy-MM-dd"));
            if (toDt != null) condi += " AND m.Dt <= " + q(toDt.Value.ToString("yyyy-MM-dd"));
            return stock("Qty", consItemId, phId, locId, consRackId, condi);
        }

        /// <summary>Current TQty of the item for the PH; the other filters apply when given.</summary>
        public decimal getCurrentCNItTStock(string consItemId, string phId, string locId, string consRackId)
        {
            return stock("TQty", consItemId, phId, locId, consRackId, "");
        }

        private decimal stock(string column, string consItemId, string phId, string locId, string consRackId, string condi)
        {
            if (!string.IsNullOrEmpty(phId)) condi += " AND m.PHId = " + q(phId);
            if (!string.IsNullOrEmpty(locId)) condi += " AND m.LocId = " + q(locId);
            if (!string.IsNullOrEmpty(consRackId)) condi += " AND f.ConsRackId = " + q(consRackId);
            object value = new Consign.DAL.DBHelper().getScalar("SELECT COALESCE(SUM(CASE WHEN m.VcTypeId = " + q(DNote)
                + " THEN -f." + column + " ELSE f." + column + " END), 0) FROM ConsRef_F f JOIN ConsABillM m ON m.ConsABillMId = f.ConsABillMId"
                + " WHERE m.Cancelled = 0 AND m.VcTypeId IN (" + q(ABill) + ", " + q(DNote) + ") AND f.ConsItemId = " + q(consItemId) + condi);
            return Convert.ToDecimal(value);
        }
    }
}
