using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Common;

namespace WinUI
{
    public static class WinUIHelper
    {
        /// <summary>when set, answers the message boxes instead of showing them (tests set it)</summary>
        public static Func<string, DialogResult> msgboxAnswer;
        /// <summary>the text of the last message box</summary>
        public static string lastMessage;

        public static DialogResult msgbox(string message)
        {
            return msgbox(message, MsgButtonsEnum.OK, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult msgbox(string message, MsgButtonsEnum buttons, MessageBoxDefaultButton defaultButton)
        {
            lastMessage = message;
            if (msgboxAnswer != null) return msgboxAnswer(message);
            return MessageBox.Show(message, "Consign", (MessageBoxButtons)buttons, MessageBoxIcon.Information, defaultButton);
        }

        public static void showDalException(DALException dalEx)
        {
            msgbox("Database error: " + dalEx.Message);
        }

        public static void showException(Exception ex)
        {
            msgbox(ex.Message);
        }

        /// <summary>true when the signed-in user holds the right to the menu</summary>
        internal static bool isPermitted(string mid)
        {
            if (new BusinessRules.UserRights().hasRight(Settings.userInfo.userId, mid, "AllowView")) return true;
            msgbox("You are not permitted to use this screen");
            return false;
        }

        /// <summary>the report file repName in the Reports folder beside the program</summary>
        public static string getReportPath(string repName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", repName);
        }

        /// <summary>shows the display column and the given columns of a combo's list, hides the others</summary>
        public static void setComboColumns(UltraCombo combo, params string[] columns)
        {
            foreach (UltraGridColumn col in combo.DisplayLayout.Bands[0].Columns)
            {
                col.Hidden = !string.Equals(col.Key, combo.DisplayMember, StringComparison.OrdinalIgnoreCase)
                    && Array.FindIndex(columns, c => string.Equals(c, col.Key, StringComparison.OrdinalIgnoreCase)) < 0;
            }
        }

        /// <summary>
        /// after binding, keeps the columns the designer laid out (oldColumns: Columns.All taken before binding)
        /// with their caption, width and position, and hides the other columns of the band
        /// </summary>
        public static void setGridColumns(UltraGrid grid, object[] oldColumns, int bandIndex)
        {
            if (oldColumns == null || oldColumns.Length == 0) return;
            foreach (UltraGridColumn col in grid.DisplayLayout.Bands[bandIndex].Columns)
            {
                UltraGridColumn old = (UltraGridColumn)Array.Find(oldColumns, o => string.Equals(((UltraGridColumn)o).Key, col.Key, StringComparison.OrdinalIgnoreCase));
                col.Hidden = old == null || old.Hidden;
                if (old == null || old == col) continue;
                col.Header.Caption = old.Header.Caption;
                col.Width = old.Width;
                col.Header.VisiblePosition = old.Header.VisiblePosition;
            }
        }

        /// <summary>find lists: a filter row, no adding or deleting</summary>
        public static void setListGridStyle(UltraGrid grid)
        {
            grid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        }

        /// <summary>numbers right-aligned</summary>
        public static void setGridColsAlign(UltraGrid grid)
        {
            foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
            {
                if (col.DataType == typeof(decimal) || col.DataType == typeof(double) || col.DataType == typeof(int) || col.DataType == typeof(long))
                {
                    col.CellAppearance.TextHAlign = HAlign.Right;
                    col.Header.Appearance.TextHAlign = HAlign.Right;
                }
            }
        }

        /// <summary>
        /// the section combo of an entry screen lists the sections of the signed-in location (all of them when viewing)
        /// </summary>
        public static void resetEntryLocationSectionComboData(UltraCombo cmbLocation, UltraCombo cmbSection, DataSet locDs, DataSet sectionDs, EntryEnum entry)
        {
            DataSet ds = sectionDs.Copy();
            DataTable table = ds.Tables[0];
            if (entry != EntryEnum.View && table.Columns.Contains("LocId"))
            {
                foreach (DataRow dr in table.Select("LocId <> '" + Settings.locationInfo.locationID.Replace("'", "''") + "'"))
                    dr.Delete();
                table.AcceptChanges();
            }
            cmbSection.ValueMember = "SecId";
            cmbSection.DisplayMember = "Name";
            cmbSection.DataSource = ds;
        }
    }
}
