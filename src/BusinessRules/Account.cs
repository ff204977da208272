using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// GL accounts (table Acmast).
    /// </summary>
    public class Account
    {
        /// <summary>
        /// The control accounts, which have sub-accounts: AcmastId, Account, Pfix.
        /// </summary>
        public DataSet getHasSubList()
        {
            return new DBHelper().getDataSet("SELECT AcmastId, Account, Pfix FROM Acmast WHERE hassubac = 1 AND Closed = 0 ORDER BY Account");
        }

        /// <summary>
        /// The accounts of one list (Acmast.AcList, e.g. "SHARE"): AcmastId, Account, Pfix.
        /// </summary>
        public DataSet getAcList(string acListType)
        {
            return new DBHelper().getDataSet("SELECT AcmastId, Account, Pfix FROM Acmast WHERE AcList = " + DBHelper.quote(acListType) +
                " AND Closed = 0 ORDER BY Account");
        }

        public Common.Model.Account getAcProperties(string acmastId)
        {
            Common.Model.Account account = new Common.Model.Account();
            DataSet ds = new DBHelper().getDataSet("SELECT hassubac, linksub FROM Acmast WHERE AcmastId = " + DBHelper.quote(acmastId));
            if (ds.Tables[0].Rows.Count > 0)
            {
                account.hassubac = int.Parse(ds.Tables[0].Rows[0]["hassubac"].ToString());
                account.linksub = int.Parse(ds.Tables[0].Rows[0]["linksub"].ToString());
            }
            return account;
        }
    }
}
