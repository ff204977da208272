using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// A user's rights on a menu item (table UserRights). The rights are the columns AllowView, AllowAdd, AllowModify,
    /// AllowDelete, AllowPrint, AllowAuthenticate (1 = allowed).
    /// </summary>
    public class UserRights
    {
        /// <summary>
        /// The user's rights row for menu item mid, or null when the user has none there.
        /// </summary>
        public DataRow getRights(string userId, string mid)
        {
            DataSet ds = new DBHelper().getDataSet("SELECT AllowView, AllowAdd, AllowModify, AllowDelete, AllowPrint, AllowAuthenticate " +
                "FROM UserRights WHERE UserId = " + DBHelper.quote(userId) + " AND Mid = " + DBHelper.quote(mid));
            return ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0];
        }

        /// <summary>
        /// Whether the user holds the right (a column name above, e.g. "AllowView") on menu item mid.
        /// </summary>
        public bool hasRight(string userId, string mid, string right)
        {
            DataRow rights = getRights(userId, mid);
            return rights != null && rights[right].ToString() == "1";
        }
    }
}
