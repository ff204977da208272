using System;
using System.Data;
using Common;
using Consign.DAL;
using MySqlConnector;
using static Consign.CNHelper;

namespace Consign
{
    /// <summary>What the A-Bill and the D-Note share: both are ConsABillM rows (told apart by VcTypeId)
    /// with ConsABillAdd and ConsRef_F item lines.</summary>
    public abstract class CNTran
    {
        /// <summary>The tables saved, master first.</summary>
        protected abstract string[] tables { get; }

        /// <summary>Checks the DataSet before insert/update; adds an ErrorData row per problem.</summary>
        protected abstract bool validate(DataSet ds, ErrorData errorData);

        public DataSet getentityproperty(string consABillMId)
        {
            return get("SELECT VcTypeId, Mid AS mid FROM ConsABillM WHERE ConsABillMId = " + q(consABillMId));
        }

        public void fillByID(DataSet ds, string consABillMId)
        {
            DBHelper db = new DBHelper();
            foreach (string table in tables)
                db.fill(ds, table, "ConsABillMId = " + q(consABillMId));
            BusinessRules.BusinessHelper.fillByPendingEntry(ds, "ConsABillM", consABillMId);
        }

        public bool insert(DataSet ds, ErrorData errorData)
        {
            setLocation(ds.Tables["ConsABillM"].Rows[0]);
            return save(ds, errorData, true);
        }

        public bool update(DataSet ds, ErrorData errorData)
        {
            return save(ds, errorData, false);
        }

        public virtual bool delete(DataSet ds, ErrorData errorData)
        {
            deleteAll(ds, tables);
            new DBHelper().save(ds, tables);
            return true;
        }

        public void postAnyWay(DataSet ds, EntryEnum entry)
        {
            new BusinessRules.BusinessHelper().postEntryMode(ds, "ConsABillM", entry);
        }

        /// <summary>Item lines of a bill: ConsRef_FId, ConsItemId, CitCode, ItName; and the items of the bill's pending entry, without ConsRef_FId.</summary>
        public DataSet getCnItemListByConsABillMId(string consABillMId)
        {
            return get("SELECT f.ConsRef_FId, f.ConsItemId, i.CitCode, i.ItName FROM ConsRef_F f"
                + " LEFT JOIN ConsItem i ON i.ConsItemId = f.ConsItemId WHERE f.ConsABillMId = " + q(consABillMId)
                + " UNION SELECT NULL, i.ConsItemId, i.CitCode, i.ItName FROM ConsItem i JOIN PendingEntry p ON p.FactTable = 'ConsABillM'"
                + " AND p.FactId = " + q(consABillMId) + " AND p.DSXml LIKE CONCAT('%<ConsItemId>', i.ConsItemId, '</ConsItemId>%')");
        }

        /// <summary>Bills for the list screen: ConsABillMId first, then Dt, BillNo, Name.</summary>
        protected DataSet getList(string condiString)
        {
            return get("SELECT ConsABillM.ConsABillMId, ConsABillM.Dt, ConsABillM.BillNo, ConsABillAdd.Name FROM ConsABillM"
                + " LEFT JOIN ConsABillAdd ON ConsABillAdd.ConsABillMId = ConsABillM.ConsABillMId WHERE " + condiString
                + " ORDER BY ConsABillM.Dt, ConsABillM.Vcno");
        }

        /// <summary>Report data: table "ConsABillM" (one row, with ConsABillAdd's Name, Remark and the godown name)
        /// and table "ConsRef_F" (the item lines with CitCode, ItName and the godown name).</summary>
        protected DataSet getBill(string consABillMId)
        {
            DataSet ds = new DataSet("Bill");
            DBHelper db = new DBHelper();
            db.fillBySql(ds, "ConsABillM", "SELECT m.*, a.Name, a.Remark, r.Name AS ConsRackName FROM ConsABillM m"
                + " LEFT JOIN ConsABillAdd a ON a.ConsABillMId = m.ConsABillMId LEFT JOIN ConsRack r ON r.ConsRackId = a.ConsRackId"
                + " WHERE m.ConsABillMId = " + q(consABillMId));
            db.fillBySql(ds, "ConsRef_F", "SELECT f.*, i.CitCode, i.ItName, r.Name AS ConsRackName FROM ConsRef_F f"
                + " LEFT JOIN ConsItem i ON i.ConsItemId = f.ConsItemId LEFT JOIN ConsRack r ON r.ConsRackId = f.ConsRackId"
                + " WHERE f.ConsABillMId = " + q(consABillMId) + " ORDER BY i.ItName");
            return ds;
        }

        /// <summary>The item lines of the A-Bills with what is still in the godown, one row per lot (ConsRefMId):
        /// ConsRefMId, ConsItemId, ItName, UnitId, TUnitId, RefNo, ConsRackId, ConsABillMId, TrackNo, Dt, BalQty, BalTQty.
        /// What D-Notes took out is subtracted, except the D-Note exceptDNoteId. Cancelled bills do not count.</summary>
        protected static string balanceSql(string condiString, string exceptDNoteId)
        {
            return "SELECT f.ConsRefMId, f.ConsItemId, i.ItName, f.UnitId, f.TUnitId, f.RefNo, f.ConsRackId, m.ConsABillMId, m.TrackNo, m.Dt,"
                + " COALESCE(f.Qty, 0) - COALESCE(o.Qty, 0) AS BalQty, COALESCE(f.TQty, 0) - COALESCE(o.TQty, 0) AS BalTQty"
                + " FROM ConsRef_F f JOIN ConsABillM m ON m.ConsABillMId = f.ConsABillMId"
                + " LEFT JOIN ConsItem i ON i.ConsItemId = f.ConsItemId"
                + " LEFT JOIN (SELECT d.ConsRefMId, SUM(d.Qty) AS Qty, SUM(d.TQty) AS TQty FROM ConsRef_F d"
                + " JOIN ConsABillM dm ON dm.ConsABillMId = d.ConsABillMId WHERE dm.Cancelled = 0 AND dm.VcTypeId = " + q(DNote)
                + " AND dm.ConsABillMId <> " + q(exceptDNoteId) + " GROUP BY d.ConsRefMId) o ON o.ConsRefMId = f.ConsRefMId"
                + " WHERE m.Cancelled = 0 AND m.VcTypeId = " + q(ABill) + " AND " + condiString;
        }

        protected const string pending = "(COALESCE(f.Qty, 0) - COALESCE(o.Qty, 0) > 0 OR COALESCE(f.TQty, 0) - COALESCE(o.TQty, 0) > 0)";

        private bool save(DataSet ds, ErrorData errorData, bool isNew)
        {
            setKeys(ds, "ConsABillM", tables);
            DataRow m = ds.Tables["ConsABillM"].Rows[0];
            Action<MySqlConnection, MySqlTransaction> takeNo;
            if (!validate(ds, errorData) || !setBillNo(m, isNew, errorData, out takeNo))
                return false;
            new DBHelper().save(ds, takeNo, tables);
            return true;
        }

        /// <summary>Vcno: the next number of the sub-type's numbering (BusinessRules.Nomast), taken by takeNo in the save's
        /// transaction, or the one typed when it is manual; BillNo = Pfix + Vcno + Sfix, refused when another bill of the
        /// same numbering has it. TrackNo = BillNo.</summary>
        private bool setBillNo(DataRow m, bool isNew, ErrorData errorData, out Action<MySqlConnection, MySqlTransaction> takeNo)
        {
            BusinessRules.Nomast nomast = new BusinessRules.Nomast();
            string noId = new BusinessRules.Allmast().getNOID(m["VcTypeSubId"].ToString());
            Common.Model.Number number = isNew ? nomast.getNoConfig(noId, Convert.ToDateTime(m["Dt"])) : null;
            takeNo = null;
            if (number != null && number.noEntryType != (int)BusinessRules.Nomast.NoEntryTypeEnum.MANUAL)
            {
                takeNo = delegate (MySqlConnection con, MySqlTransaction tran)
                {
                    int vcno;
                    string nextNo = nomast.getNextNo(noId, Convert.ToDateTime(m["Dt"]), con, tran, out vcno);
                    m["Pfix"] = number.pPfix;
                    m["Vcno"] = vcno;
                    m["Sfix"] = number.sPfix;
                    setBillNo(m, nextNo);
                };
                return true;
            }
            if (isEmpty(m["Vcno"]) || Convert.ToInt32(m["Vcno"]) <= 0)
            {
                addError(errorData, "Enter the Bill No.");
                return false;
            }
            string billNo = nomast.getBillNo(m["Pfix"].ToString(), Convert.ToInt32(m["Vcno"]), m["Sfix"].ToString());
            if (nomast.isNoUsed(noId, billNo, "ConsABillM", "ConsABillMId", m["ConsABillMId"].ToString()))
            {
                addError(errorData, "Bill No. " + billNo + " already exists");
                return false;
            }
            setBillNo(m, billNo);
            return true;
        }

        private static void setBillNo(DataRow m, string billNo)
        {
            if (!billNo.Equals(m["BillNo"])) m["BillNo"] = billNo;
            if (!billNo.Equals(m["TrackNo"])) m["TrackNo"] = billNo;
        }
    }
}
