using System;
using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// Menu items (table MenuMast): Mid, Caption, EntityID, FormName (the detail screen's full type name), InMenu, SortNo.
    /// </summary>
    public class MenuMast
    {
        /// <summary>
        /// The menu item (Mid) of a screen, by its full type name, e.g. "ConsignUI.CNItemGroupDetail".
        /// </summary>
        public string getMenuItemIdByFormID(string formName)
        {
            return Convert.ToString(new DBHelper().getScalar("SELECT Mid FROM MenuMast WHERE FormName = " + DBHelper.quote(formName)));
        }

        /// <summary>
        /// The items of the main window's menu (InMenu = 1), in order: Mid, Caption, EntityID, FormName.
        /// </summary>
        public DataSet getMenuList()
        {
            return new DBHelper().getDataSet("SELECT Mid, Caption, EntityID, FormName FROM MenuMast WHERE InMenu = 1 ORDER BY SortNo");
        }
    }
}
