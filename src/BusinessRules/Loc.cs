using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    public class Loc
    {
        /// <summary>
        /// All sections: SecId, Name, LocId.
        /// </summary>
        public DataSet getSections()
        {
            return new DBHelper().getDataSet("SELECT SectionId AS SecId, Name, LocId FROM Section ORDER BY Name");
        }

        /// <summary>
        /// The locations the user may view (ViewLocId, Name), first a row "#ALL" for all of them.
        /// </summary>
        public DataSet getViewLocationsByUserIDWithALL(string userId)
        {
            return new DBHelper().getDataSet(
                "SELECT '#ALL' AS ViewLocId, '(All Locations)' AS Name, 0 AS Ord UNION ALL " +
                "SELECT Loc.LocId, Loc.Name, 1 FROM Loc INNER JOIN UserLoc ON UserLoc.LocId = Loc.LocId " +
                "WHERE UserLoc.UserId = " + DBHelper.quote(userId) + " ORDER BY Ord, Name");
        }
    }
}
