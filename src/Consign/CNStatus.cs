using System;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>Godown stock of a consignment item: what A-Bills brought in less what D-Notes took out (bills not cancelled).</summary>
    public class CNStatus
    {
        /// <summary>Current Qty of the item for the PH (the other filters are not given by the screens).</summary>
        public decimal getCurrentCNItStock(string consItemId, string phId, string locId, string consRackId, DateTime? fromDt, DateTime? toDt)
        {
            return stock("Qty", consItemId, phId);
        }

        /// <summary>Current TQty of the item for the PH (the other filters are not given by the screens).</summary>
        public decimal getCurrentCNItTStock(string consItemId, string phId, string locId, string consRackId)
        {
            return stock("TQty", consItemId, phId);
        }

        private decimal stock(string column, string consItemId, string phId)
        {
            string condi = string.IsNullOrEmpty(phId) ? "" : " AND m.PHId = " + q(phId);
            object value = new Consign.DAL.DBHelper().getScalar("SELECT COALESCE(SUM(CASE WHEN m.VcTypeId = " + q(DNote)
                + " THEN -f." + column + " ELSE f." + column + " END), 0) FROM ConsRef_F f JOIN ConsABillM m ON m.ConsABillMId = f.ConsABillMId"
                + " WHERE m.Cancelled = 0 AND m.VcTypeId IN (" + q(ABill) + ", " + q(DNote) + ") AND f.ConsItemId = " + q(consItemId) + condi);
            return Convert.ToDecimal(value);
        }
    }
}
