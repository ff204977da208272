using System;
using System.Data;
using Consign.DAL;
using MySqlConnector;

namespace BusinessRules
{
    /// <summary>
    /// Bill numbering (table Nomast). A sub-type's numbering is Allmast.getNOID(sub-type); the bill number is
    /// prefix + number + suffix (getBillNo).
    /// - automatic (noEntryType 0): getNextNo(noId, dt, con, tran, out vcno) takes the next number and returns the bill number;
    /// - manual (noEntryType 1): the number is typed; isNoUsed(noId, billNo, factTable, keyColumn, keyValue) tells whether
    ///   another record of the same numbering already has that bill number.
    /// A numbering may be limited to dates (FromDt, ToDt); outside them, or for an unknown NoId, getNoConfig and
    /// getNextNo throw.
    /// </summary>
    public class Nomast
    {
        public enum NoEntryTypeEnum
        {
            MANUAL = 1
        }

        public Common.Model.Number getNoConfig(string noId, DateTime dt)
        {
            DataSet ds = new DBHelper().getDataSet("SELECT noEntryType, enablePfix, enableSfix, sPfix, pPfix FROM Nomast WHERE " + dateCondition(noId, dt));
            if (ds.Tables[0].Rows.Count == 0)
                throw new Exception("Invalid Number ID " + noId);
            DataRow dr = ds.Tables[0].Rows[0];
            Common.Model.Number number = new Common.Model.Number();
            number.noEntryType = int.Parse(dr["noEntryType"].ToString());
            number.enablePfix = int.Parse(dr["enablePfix"].ToString());
            number.enableSfix = int.Parse(dr["enableSfix"].ToString());
            number.sPfix = dr["sPfix"].ToString();
            number.pPfix = dr["pPfix"].ToString();
            return number;
        }

        /// <summary>takes the next number in the caller's transaction (DBHelper.save's before), so a failed save gives it back</summary>
        public string getNextNo(string noId, DateTime dt, MySqlConnection con, MySqlTransaction tran, out int vcno)
        {
            Common.Model.Number number = getNoConfig(noId, dt);
            using (MySqlCommand cmd = new MySqlCommand("UPDATE Nomast SET LastNo = LAST_INSERT_ID(LastNo + 1) WHERE " + dateCondition(noId, dt), con, tran))
            {
                if (cmd.ExecuteNonQuery() != 1)
                    throw new Exception("Invalid Number ID " + noId);
            }
            using (MySqlCommand cmd = new MySqlCommand("SELECT LAST_INSERT_ID()", con, tran))
            {
                vcno = Convert.ToInt32(cmd.ExecuteScalar());
            }
            return getBillNo(number.pPfix, vcno, number.sPfix);
        }

        public string getBillNo(string pfix, int vcno, string sfix)
        {
            return pfix + vcno + sfix;
        }

        /// <summary>
        /// True when a record of factTable (with columns VcTypeSubId and BillNo) other than keyValue, whose sub-type uses
        /// numbering noId, has the bill number billNo.
        /// </summary>
        public bool isNoUsed(string noId, string billNo, string factTable, string keyColumn, string keyValue)
        {
            object count = new DBHelper().getScalar("SELECT COUNT(*) FROM " + factTable + " INNER JOIN Allmast ON Allmast.AllmastId = " +
                factTable + ".VcTypeSubId WHERE Allmast.NoId = " + DBHelper.quote(noId) + " AND " + factTable + ".BillNo = " +
                DBHelper.quote(billNo) + " AND " + factTable + "." + keyColumn + " <> " + DBHelper.quote(keyValue));
            return Convert.ToInt32(count) > 0;
        }

        private string dateCondition(string noId, DateTime dt)
        {
            string day = DBHelper.quote(dt.ToString("yyyy-MM-dd"));
            return "NoId = " + DBHelper.quote(noId) + " AND (FromDt IS NULL OR FromDt <= " + day + ") AND (ToDt IS NULL OR ToDt >= " + day + ")";
        }
    }
}
