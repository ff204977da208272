/*
 * Helper routines for the consignment screens: they add extra unbound columns to typed datasets,
 * give Infragistics grids one fixed look, fill unit cells from an item lookup, copy header values
 * onto reference rows, build stock tooltips and compute godown rent. The class keeps no state;
 * each method works only on its arguments plus lookups through CNItem and CNStatus. The
 * column-adding methods must run once per dataset before anything reads "ItName" or "ABillDt",
 * because adding a column whose name already exists throws a DuplicateNameException.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using InventoryUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors; 
using System.Data;
using Consign.DS;
using Consign;
using System.Drawing;
using Consign.Model; 

namespace ConsignUI
{
    class ConsignUIHelper
    {
        /// <summary>
        /// Adds a string "ItName" column to ConsRef_F so an item name can sit beside each item id;
        /// a second call on the same dataset throws because the column already exists.
        /// </summary>
        public void initializeNewABillColumns(CNABillDS cNABillDS)
        {
            DataColumn itNameCol = new DataColumn();
            itNameCol.DataType = System.Type.GetType("System.String");
            itNameCol.ColumnName = "ItName";
            cNABillDS.Tables["ConsRef_F"].Columns.Add(itNameCol);
        }

        /// <summary>
        /// Adds the same ItName column as for account bills, plus a DateTime "ABillDt" column on
        /// ConsABills; if the first add throws, the second never runs.
        /// </summary>
        public void initializeNewDNoteColumns(CNDNoteDS cNDNoteDS)
        {
            DataColumn itNameCol = new DataColumn();
            itNameCol.DataType = System.Type.GetType("System.String");
            itNameCol.ColumnName = "ItName";
            cNDNoteDS.Tables["ConsRef_F"].Columns.Add(itNameCol);

            DataColumn aBillDtCol = new DataColumn();
            aBillDtCol.DataType = System.Type.GetType("System.DateTime");
            aBillDtCol.ColumnName = "ABillDt";
            cNDNoteDS.Tables["ConsABills"].Columns.Add(aBillDtCol);
        }

        /// <summary>
        /// Row selectors use the same white-to-pale-green diagonal gradient as the grid background,
        /// and rows are silver. Selected cells, selected rows, the active row and the add row use
        /// AntiqueWhite with black text so they stand out from that silver. Only a vertical
        /// scrollbar is shown, the last column stretches to fill the width, and Tab moves to the
        /// next cell.
        /// </summary>
        public void setConsignDetailGridStyle(UltraGrid myUltraGrid)
        {
            myUltraGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            myUltraGrid.DisplayLayout.Appearance.BackColor2 = System.Drawing.Color.FromArgb(233, 242, 199);
            myUltraGrid.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            myUltraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            myUltraGrid.DisplayLayout.InterBandSpacing = 10;
            myUltraGrid.DisplayLayout.Override.AddRowAppearance.BackColor = System.Drawing.Color.AntiqueWhite;
            myUltraGrid.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.Color.Transparent;
            myUltraGrid.DisplayLayout.Override.FilterRowAppearance.BackColor = System.Drawing.Color.White;
            myUltraGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.LightBlue;
            myUltraGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = System.Drawing.Color.LightBlue;
            myUltraGrid.DisplayLayout.Override.HeaderAppearance.ForeColor = System.Drawing.Color.Black;
            myUltraGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.White;
            myUltraGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor2 = System.Drawing.Color.FromArgb(233, 242, 199);
            myUltraGrid.DisplayLayout.Override.RowSelectorAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            myUltraGrid.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.FromArgb(170, 184, 131);
            myUltraGrid.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            myUltraGrid.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.Color.Silver;
            myUltraGrid.DisplayLayout.Override.RowSelectorWidth = 12;
            myUltraGrid.DisplayLayout.Override.RowSpacingBefore = 0;
            myUltraGrid.DisplayLayout.Override.SelectedCellAppearance.BackColor = System.Drawing.Color.AntiqueWhite;
            myUltraGrid.DisplayLayout.Override.SelectedCellAppearance.BackColor2 = System.Drawing.Color.AntiqueWhite; 
            myUltraGrid.DisplayLayout.Override.SelectedCellAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            myUltraGrid.DisplayLayout.Override.SelectedCellAppearance.ForeColor = System.Drawing.Color.Black;
            myUltraGrid.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.AntiqueWhite;
            myUltraGrid.DisplayLayout.Override.SelectedRowAppearance.BackColor2 = System.Drawing.Color.AntiqueWhite;
            myUltraGrid.DisplayLayout.Override.SelectedRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            myUltraGrid.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
            myUltraGrid.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(170, 184, 131);
            myUltraGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            myUltraGrid.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            myUltraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            myUltraGrid.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.AntiqueWhite;
        } 

        /// <summary>
        /// Fills UnitId and TUnitId from the item properties looked up by ConsItemId; when the id
        /// is null, DBNull or empty, the row is left unchanged.
        /// </summary>
        public void setUnitAndTUnitColumnData(UltraGridRow myRow)
        {
            // The checks are evaluated in this order so that ToString is never called on a null
            // value.
            if (myRow.Cells["ConsItemId"].Value != null && myRow.Cells["ConsItemId"].Value != System.DBNull.Value
                    && myRow.Cells["ConsItemId"].Value.ToString() != "")
            {
                CNItem cn = new CNItem();
                CNItemAct cnItemAct1 = cn.getCNItemProperties(myRow.Cells["ConsItemId"].Value.ToString());
                myRow.Cells["UnitId"].Value = cnItemAct1.unitId;
                myRow.Cells["TUnitId"].Value = cnItemAct1.tunitId;
            }
        }

        /// <summary>
        /// Stamps every live ConsRef_F row with rate basis "K" and the master row's date. Deleted
        /// rows are skipped because writing to their fields throws a
        /// DeletedRowInaccessibleException.
        /// </summary>
        public void setDataToConsRef_FFromUI(DataTable dtblConsRef_F, DataRow myConsABillMRow, DataRow myConsABillAddRow)
        {
            string vcType = myConsABillMRow["VcTypeId"].ToString();
            foreach (DataRow consRef_FRow in dtblConsRef_F.Rows)
            {
                if (consRef_FRow.RowState != DataRowState.Deleted)
                {
                    consRef_FRow["RatePer"] = "K";
                    consRef_FRow["Dt"] = myConsABillMRow["Dt"];

                    // The rack id comes from the add row only for this one voucher type; for every
                    // other type, ConsRackID keeps whatever value it already had.
                    if (vcType == "#AQ386") //godown billTypes
                    {
                        consRef_FRow["ConsRackID"] = myConsABillAddRow["ConsRackID"];
                    }
                }
            }
        }

        /// <summary>
        /// Sets the tooltip only for the item id, item name, qty and tqty columns, comparing keys
        /// in lower case so key casing does not matter. For any other cell, or a null cell, both
        /// ref arguments are left as the caller passed them.
        /// </summary>
        public void getConsItToolTipText(UltraGridCell myCell, ref string toolTipText, ref bool isVisible)
        {
            if (myCell != null)
            {
                String colKey = myCell.Column.Key.ToLower();
                if (colKey == "consitemid" || colKey == "itname" || colKey == "qty" || colKey == "tqty")
                {
                    CNStatus cnStatus = new CNStatus();
                    // Convert.ToString turns a null cell value into an empty string rather than
                    // throwing, so the stock lookup always receives a string id.
                    decimal curStQty = cnStatus.getCurrentCNItStock(Convert.ToString(myCell.Row.Cells["ConsItemId"].Value),
                                                                    Common.Settings.companyInfo.ActivePHID,
                                                                    null, null, null, null);

                    // A full result looks like "ITEM NAME:Rice - Current Stock :[Qty] : 40 -
                    // [TQty] : 2".
                    String text = "ITEM NAME:" + myCell.Row.Cells["Itname"].Text;

                    // A stock of zero is omitted, so an item with no stock shows only its name.
                    if (curStQty != 0)
                    {
                        text = text + " - Current Stock :[Qty] : " + curStQty.ToString();
                    }

                    // curStQty is reused here to hold the TQty stock; its Qty value has already
                    // been appended to the text.
                    curStQty = cnStatus.getCurrentCNItTStock(Convert.ToString(myCell.Row.Cells["ConsItemId"].Value),
                                                            Common.Settings.companyInfo.ActivePHID,
                                                                    null, null);

                    if (curStQty != 0)
                    {
                        text = text + " - [TQty] : " + curStQty.ToString();
                    }

                    toolTipText = text;
                    isVisible = true;
                }
            }
        }

        /// <summary>
        /// Rent is balance quantity times rent per bag times days, with days raised to minDays when
        /// fewer. For example, balQty 10, diffdays 3, minDays 7 and rentPerBag 2.5 gives 10 × 2.5 ×
        /// 7 = 175.
        /// </summary>
        public decimal getGodownRentAmt(decimal balQty, int diffdays, int minDays, decimal rentPerBag)
        {
            diffdays = diffdays < minDays ? minDays : diffdays;

            return (balQty) * (rentPerBag) * diffdays;
        }
    }
}
