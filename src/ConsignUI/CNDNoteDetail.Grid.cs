/*
 * Validates the note header and drives the gridConsRef_F grid, which is bound to the ConsRef_F
 * table of cNDNoteDS. Most handlers act only when entry is Normal or Edit. The number
 * configuration found from the sub type and the date decides whether txtVcno, txtPfix and txtSfix
 * can be edited. An item code cell uses its Tag as a flag: it is reset to "false" when editing
 * starts, set to "true" on change, and checked on exit to run validation through consItGNo1. Qty
 * edits recompute rent, the calc manager sums the totals, and the #BALABILLS tool opens
 * CNABillBalList over the same dataset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinUI;
using WinUI.Admin_Controls;
using WinUI.Base_Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinCalcManager;
using SmUtils;
using Common;
using Consign;
using Consign.DS;
using WindowsControlLibraryInfragistic;
namespace ConsignUI
{
    public partial class CNDNoteDetail : BaseForm
    {
        /// <summary>
        /// In Normal or Edit a blank sub type shows a message and takes focus back. In Edit it also
        /// compares the getNOID result of the saved sub type with that of the new one, and refuses
        /// a change between different number IDs.
        /// </summary>
        void cmbVcTypeSubId_Validated(object sender, EventArgs e)
        {
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                if (cmbVcTypeSubId.Value == null || cmbVcTypeSubId.Value == DBNull.Value)
                {
                    WinUIHelper.msgbox("Sub.Type should not be blank");
                    cmbVcTypeSubId.Focus();
                }
                else
                {
                    if (entry == EntryEnum.Edit)
                    {
                        BusinessRules.Allmast obj_allmast = new BusinessRules.Allmast();
                        // Row 0 of ConsABillM holds the saved header, so this reads the sub type
                        // as it was loaded, not the value just picked.
                        string noid1 = obj_allmast.getNOID(cNDNoteDS.Tables["ConsABillM"].Rows[0]["VcTypeSubId"].ToString());
                        string noid2 = obj_allmast.getNOID(cmbVcTypeSubId.Value.ToString());
                        if (noid1 != noid2)
                        {
                            WinUIHelper.msgbox("No,Configuration is different,U can't change the subtype");
                            // The prefix and suffix are restored together with the sub type, so
                            // the number parts shown match the saved sub type again.
                            cmbVcTypeSubId.Value = cNDNoteDS.Tables["ConsABillM"].Rows[0]["VcTypeSubId"];
                            txtPfix.Text = cNDNoteDS.Tables["ConsABillM"].Rows[0]["Pfix"].ToString();
                            txtSfix.Text = cNDNoteDS.Tables["ConsABillM"].Rows[0]["Sfix"].ToString();
                            cmbVcTypeSubId.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only for a new entry (Normal) whose bill type has an acmastID does this preset the GL
        /// account list and cmbAcheadId to that account.
        /// </summary>
        void fillPartyAc()
        {
            if (entry == EntryEnum.Normal && !string.IsNullOrEmpty(cnBillTypeAct.acmastID))
            {
                acList1.aclistValue = cnBillTypeAct.acmastID;
                cmbAcheadId.Value = cnBillTypeAct.acmastID;
                // The sub account control and its first child are enabled only when the combo ends
                // up holding a value.
                if (cmbAcheadId.Value != null)
                {
                    subAcno1.Enabled = true;
                    subAcno1.Controls[0].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Looks up the number ID for the sub type, then the number config for that ID on the form
        /// date. Manual numbering unlocks txtVcno, and unlocks prefix and suffix only where the
        /// enablePfix and enableSfix flags are 1. Other types fill prefix and suffix from the
        /// config and lock all three boxes.
        /// </summary>
        void checkNumberFeature() 
         {
             if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
             {
                 if (cmbVcTypeSubId.Value != null && dateTimeDt.Value != null)
                 {
                     BusinessRules.Allmast obj_allmast = new BusinessRules.Allmast();
                     string noId=obj_allmast.getNOID(cmbVcTypeSubId.Value.ToString());
                     // The control value is parsed from its string form, so the config is chosen
                     // by the date as shown in the control.
                     DateTime tmpdt = System.DateTime.Parse(dateTimeDt.Value.ToString());
                     BusinessRules.Nomast obj_nomast = new BusinessRules.Nomast();
                     try
                     {
                         Common.Model.Number objNumModel = obj_nomast.getNoConfig(noId,tmpdt);
                         if (objNumModel.noEntryType == (int)BusinessRules.Nomast.NoEntryTypeEnum.MANUAL)
                         {
                             txtVcno.Enabled = true;
                             txtSfix.Enabled = objNumModel.enableSfix == 1;
                             txtPfix.Enabled = objNumModel.enablePfix == 1;
                             // Only a new entry takes the configured prefix and suffix; in Edit
                             // the saved Pfix and Sfix stay as loaded.
                             if (entry == EntryEnum.Normal)
                             {
                                 txtSfix.Value = objNumModel.sPfix;
                                 txtPfix.Value = objNumModel.pPfix;
                             }
                         }
                         else
                         {
                             // For non-manual numbering the configured parts overwrite the boxes
                             // in both Normal and Edit.
                             txtPfix.Value = objNumModel.pPfix;
                             txtSfix.Value = objNumModel.sPfix;
                             txtVcno.Enabled = false;
                             txtPfix.Enabled = false;
                             txtSfix.Enabled = false;
                         }
                     }
                     catch {
                         // Any exception in the try block ends here with a message, and the boxes
                         // keep their previous enabled state.
                         WinUIHelper.msgbox("Invalid Number ID");
                     }
                 }
             }
         }

        /// <summary>
        /// In Normal or Edit this sets the section to the bill type's secID. In any mode the combo
        /// is locked and skipped by Tab when allowanySec is 0 or the section list has exactly one
        /// row. cmbSecID.DataSource must be a DataSet with at least one table.
        /// </summary>
        void setControlsAsPerTranSubType()
        {
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                cmbSecID.Value = cnBillTypeAct.secID;
            }
            DataSet secds = (DataSet)cmbSecID.DataSource;
            if (cnBillTypeAct.allowanySec == 0 || secds.Tables[0].Rows.Count == 1)
            {
                cmbSecID.Enabled = false;
                cmbSecID.TabStop = false;
            }
            else
            {
                cmbSecID.Enabled = true;
                cmbSecID.TabStop = true;
            }
        }  

        /// <summary>
        /// Selecting all on entry lets typed input replace the whole date.
        /// </summary>
        void dateTimeDt_Enter(object sender, EventArgs e)
        {
            dateTimeDt.SelectAll();
        }
        
        /// <summary>
        /// The number config depends on the date, so each non-null change re-runs the lookup and
        /// may unlock or lock the number boxes.
        /// </summary>
        void dateTimeDt_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimeDt.Value != null)
            {
                checkNumberFeature();
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the date control until a date is entered, but only in Normal
        /// or Edit.
        /// </summary>
        void dateTimeDt_Validating(object sender, CancelEventArgs e)
        {
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                if (dateTimeDt.Value == null)
                {
                    WinUIHelper.msgbox("Please Enter the date");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// txtVcno is enabled only for manual numbering, so automatic numbers are never checked
        /// here.
        /// </summary>
        void txtVcno_Validating(object sender, CancelEventArgs e)
        {
            if (txtVcno.Enabled == true)
            {
                if (Utility.isNumber(txtVcno.Text) == false)
                {
                    WinUIHelper.msgbox("Invalid Number");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Binds the grid to ConsRef_F, applies the saved layout in objOldColumns, then sets
        /// caption, width, order and activation for each column by key. Visible positions run from
        /// 0 to 9, from item code to rent. Qty, TQty and RentAmt get no ActivateOnly setting here,
        /// unlike the other columns.
        /// </summary>
        void setUltraGrid()
        {
            gridConsRef_F.DataSource = cNDNoteDS;
            gridConsRef_F.DataMember = "ConsRef_F";
            WinUIHelper.setGridColumns(gridConsRef_F, objOldColumns, 0);
            gridConsRef_F.BeforeRowInsert += new BeforeRowInsertEventHandler(this.gridConsRef_F_BeforeRowInsert);
            Infragistics.Win.UltraWinGrid.ColumnsCollection cols = gridConsRef_F.DisplayLayout.Bands[0].Columns;
            // The item code cell edits through the first child control of consItGNo1, and the
            // three editor handlers below are attached to that shared editor.
            cols["ConsItemId"].EditorControl = consItGNo1.Controls[0];
            cols["ConsItemId"].AutoEdit = false;
            cols["ConsItemId"].Header.Caption = "Item Code";
            cols["ConsItemId"].Editor.BeforeDropDown += new System.ComponentModel.CancelEventHandler(consItGNo1Editor_BeforeDropDown);
            cols["ConsItemId"].Editor.KeyUp += new System.Windows.Forms.KeyEventHandler(consItGNo1Editor_KeyUp);
            cols["ConsItemId"].Editor.ValueChanged += new EventHandler(consItGNo1Editor_ValueChanged);
           
            cols["ConsItemId"].Width = 100;
            cols["ConsItemId"].SortIndicator = SortIndicator.Ascending;
            cols["ConsItemId"].Header.VisiblePosition = 0;
            cols["ConsItemId"].CellActivation = Activation.ActivateOnly;
            cols["ConsItemId"].CellAppearance.ForeColorDisabled = Color.Black;

            cols["ItName"].Width = 125;
            cols["ItName"].CellActivation = Activation.ActivateOnly;
            cols["ItName"].CellAppearance.ForeColorDisabled = Color.Black;
            cols["ItName"].SortIndicator = SortIndicator.Ascending;
            cols["ItName"].Header.Caption = "Item Name";
            cols["ItName"].Header.VisiblePosition = 1;

            cols["ABillNo"].Header.Caption = "A-Bill No.";
            cols["ABillNo"].Width = 75;
            cols["ABillNo"].SortIndicator = SortIndicator.Ascending;
            cols["ABillNo"].Header.VisiblePosition = 2;
            cols["ABillNo"].CellActivation = Activation.ActivateOnly;
            cols["ABillNo"].CellAppearance.ForeColorDisabled = Color.Black;

            cols["RefNo"].Header.Caption = "Ref.No.";
            cols["RefNo"].Width = 75;
            cols["RefNo"].SortIndicator = SortIndicator.Ascending;
            cols["RefNo"].Header.VisiblePosition = 3;
            cols["RefNo"].CellActivation = Activation.ActivateOnly;
            cols["RefNo"].CellAppearance.ForeColorDisabled = Color.Black;

            cols["ConsRackId"].EditorControl = cmbGridConsRackId;
            cols["ConsRackId"].Header.Caption = "Godown";
            cols["ConsRackId"].Width = 75;
            cols["ConsRackId"].SortIndicator = SortIndicator.Ascending;
            cols["ConsRackId"].Header.VisiblePosition = 4;
            cols["ConsRackId"].CellActivation = Activation.ActivateOnly;
            cols["ConsRackId"].CellAppearance.ForeColorDisabled = Color.Black;


            cols["Qty"].Header.Caption = "Qty";
            cols["Qty"].Width = 75;
            cols["Qty"].SortIndicator = SortIndicator.Ascending;
            cols["Qty"].Header.Appearance.TextHAlign = HAlign.Right;
            cols["Qty"].CellAppearance.TextHAlign = HAlign.Right;
            cols["Qty"].Header.VisiblePosition = 5;
            // The mask allows up to 9 integer digits and 3 decimals, for example 123456789.125;
            // RentAmt below allows 2 decimals.
            cols["Qty"].MaskInput = "{double:9.3}";

            cols["UnitId"].EditorControl = cmbGridUnitId;
            cols["UnitId"].Header.Caption = "Unit";
            cols["UnitId"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cols["UnitId"].Width = 50;
            cols["UnitId"].SortIndicator = SortIndicator.Ascending;
            cols["UnitId"].CellActivation = Activation.ActivateOnly;
            cols["UnitId"].CellAppearance.ForeColorDisabled = Color.Black;
            cols["UnitId"].Header.VisiblePosition = 6;

            cols["TQty"].Header.Caption = "T.Qty";
            cols["TQty"].Width = 75;
            cols["TQty"].SortIndicator = SortIndicator.Ascending;
            cols["TQty"].Header.Appearance.TextHAlign = HAlign.Right;
            cols["TQty"].CellAppearance.TextHAlign = HAlign.Right;
            cols["TQty"].Header.VisiblePosition = 7;
            cols["TQty"].MaskInput = "{double:9.3}";

            cols["TUnitId"].EditorControl = cmbGridTUnitId;
            cols["TUnitId"].Header.Caption = "T.Unit";
            cols["TUnitId"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cols["TUnitId"].Width = 50;
            cols["TUnitId"].SortIndicator = SortIndicator.Ascending;
            cols["TUnitId"].CellActivation = Activation.ActivateOnly;
            cols["tUnitId"].CellAppearance.ForeColorDisabled = Color.Black;
            cols["TUnitId"].Header.VisiblePosition = 8;

            cols["RentAmt"].Header.Caption = "Rent";
            cols["RentAmt"].Width = 75;
            cols["RentAmt"].SortIndicator = SortIndicator.Ascending;
            cols["RentAmt"].Header.Appearance.TextHAlign = HAlign.Right;
            cols["RentAmt"].CellAppearance.TextHAlign = HAlign.Right;
            cols["RentAmt"].MaskInput = "{double:9.2}";
            cols["RentAmt"].Header.VisiblePosition = 9;
        }

        /// <summary>
        /// Marking the cell "true" makes BeforeExitEditMode validate the item code when the cell is
        /// left.
        /// </summary>
        void consItGNo1Editor_ValueChanged(object sender, EventArgs e)
        {
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                UltraGridCell activeCell = gridConsRef_F.ActiveCell;
                if (activeCell != null) activeCell.Tag = "true";
            }
        }

        /// <summary>
        /// Return in the item editor is turned into Tab, so Enter moves on to the next cell.
        /// </summary>
        void consItGNo1Editor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }
        
        /// <summary>
        /// Replaces the editor's own drop-down with the consItGNo1 search seeded by the cell text.
        /// The result and item name are written into the active row, and the native drop-down is
        /// cancelled. An active row must exist.
        /// </summary>
        void consItGNo1Editor_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel == false)
            {
                consItGNo1.dropDown(gridConsRef_F.ActiveRow.Cells["ConsItemId"].Text);
                gridConsRef_F.ActiveRow.Cells["ConsItemId"].Value = consItGNo1.searchedValue;
                gridConsRef_F.ActiveRow.Cells["Itname"].Value = consItGNo1.searchedItName;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows row selectors 30 pixels wide, each numbered with its row index.
        /// </summary>
        void setUltraGridAdditionalStyle()
        {
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectors = DefaultableBoolean.True;
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectorWidth = 30;
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
        }

        /// <summary>
        /// Before each insert the key column's default is set to a fresh ID from NewPrimaryID, so
        /// the row created next receives it.
        /// </summary>
        void gridConsRef_F_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            cNDNoteDS.Tables["ConsRef_F"].Columns["ConsRef_FId"].DefaultValue =
                BusinessRules.BusinessHelper.NewPrimaryID("ConsRef_F");
        }

        /// <summary>
        /// Updating right after the insert commits the new row to the bound ConsRef_F table at
        /// once.
        /// </summary>
        void gridConsRef_F_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Update();
        }

        /// <summary>
        /// Active cells are tinted light yellow while editing is allowed; AfterExitEditMode sets
        /// them back to white.
        /// </summary>
        void gridConsRef_F_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGridCell gridCell = gridConsRef_F.ActiveCell;
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                gridCell.Appearance.BackColor = Color.LightYellow;
            }
        }

        /// <summary>
        /// Keeps the item code value held when editing of that column begins in objConsItemId.
        /// </summary>
        void gridConsRef_F_AfterEnterEditMode(object sender, EventArgs e)
        {
            if (gridConsRef_F.ActiveCell.Column.Key.ToLower() == "consitemid") {
                objConsItemId = gridConsRef_F.ActiveRow.Cells["consitemid"].Value;
            }  
        }

        /// <summary>
        /// After a Qty edit on a row with an ABillDt, stores RentDays and RentAmt. RentAmt comes
        /// from getGodownRentAmt with the quantity, the days, rentMinDays and rentPerBag. A blank
        /// quantity is passed as 0.
        /// </summary>
        void gridConsRef_F_AfterExitEditMode(object sender, EventArgs e)
        {
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                UltraGridRow gridRow = gridConsRef_F.ActiveRow;
                UltraGridCell gridCell = gridConsRef_F.ActiveCell;
                if (gridRow != null && gridCell != null)
                {
                    gridCell.Appearance.BackColor = Color.White;
                    if (gridCell.Column.Key.ToLower() == "qty" && gridRow.Cells["ABillDt"].Value != DBNull.Value)
                    {
                        // The +1 counts the start day as well, so a returned difference of 9
                        // stores 10 rent days.
                        int nodays=Utility.dayDifference(System.DateTime.Parse(gridRow.Cells["ABillDt"].Value.ToString()),
                                                           System.DateTime.Parse(dateTimeDt.Value.ToString())) + 1;
                        gridRow.Cells["RentDays"].Value =nodays ;
                        ConsignUIHelper consignuiHelper = new ConsignUIHelper();
                        gridRow.Cells["RentAmt"].Value =consignuiHelper.getGodownRentAmt(gridCell.Value == DBNull.Value ? 0 : decimal.Parse(gridCell.Value.ToString()) , nodays,
                                                                  rentMinDays,  rentPerBag);
                        
                    }
                }
            }
        }

        /// <summary>
        /// For the item code column this saves the old code and name in consItGNo1 so a failed
        /// check can restore them. It sets the search location from the header's LocId and resets
        /// the Tag to "false", so validation on exit runs only after a change.
        /// </summary>
        void gridConsRef_F_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                UltraGridCell gridCell = gridConsRef_F.ActiveCell;
                if (gridCell.Column.Key.ToLower() == "consitemid")
                {
                    consItGNo1.oldValue = gridConsRef_F.ActiveRow.Cells["consitemid"].Value.ToString();
                    consItGNo1.oldItName = gridConsRef_F.ActiveRow.Cells["ItName"].Text;
                    consItGNo1.searchLocID = cNDNoteDS.Tables["ConsABillM"].Rows[0]["LocId"].ToString();
                    gridConsRef_F.ActiveCell.Tag = "false";
                }
            }
        }

        /// <summary>
        /// When the item code Tag is "true", the text is checked with validate_Data. On failure,
        /// leaving edit mode is cancelled, the old value is restored and the flag stays "true" so
        /// the next exit checks again. On success the cell and ItName take the searched values.
        /// This runs in every entry mode.
        /// </summary>
        void gridConsRef_F_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UltraGridCell gridCell = gridConsRef_F.ActiveCell;
            if (gridCell.Column.Key.ToLower() == "consitemid")
            {
                if (gridCell.Tag != null && gridCell.Tag.ToString() == "true")
                {
                    string consid = gridCell.Text.ToString();
                    if (consItGNo1.validate_Data(consid) == false)
                    {
                        e.Cancel = true;
                        gridCell.Tag = "true";
                        gridCell.Value = consItGNo1.oldValue;
                    }
                    else
                    {
                        gridCell.Value = consItGNo1.searchedValue;
                        gridCell.Row.Cells["ItName"].Value = consItGNo1.searchedItName;
                    }
                }
            }
        }

        /// <summary>
        /// Typing in an item code cell raises the same flag as a value change from the editor.
        /// </summary>
        void gridConsRef_F_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToLower() == "consitemid")
            {
                e.Cell.Tag = "true";
            }
        }

        void gridConsRef_F_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shift+Tab in the item code column moves focus to the control before the grid instead of
        /// a previous cell.
        /// </summary>
        void gridConsRef_F_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGridCell gridCell = gridConsRef_F.ActiveCell;
            if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
            {
                if (gridCell != null)
                {
                    if (gridCell.Column.Key.ToUpper() == "CONSITEMID")
                    {
                        if (e.KeyCode == Keys.Tab && e.Shift)
                        {
                            SelectNextControl(gridConsRef_F, false, true, true, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every delete request from the grid is cancelled, so rows cannot be removed through it.
        /// </summary>
        void gridConsRef_F_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Runs only when displayID is set. It fills the item list of consItGNo1 for that ID, then
        /// copies ItName onto each ConsRef_F row whose ConsRef_FId matches. If several items match,
        /// the last one's name is kept.
        /// </summary>
        void setGridControls()
        {
            if (displayID != null)
            {
                dataColMakeReadonly(false);
                Consign.CNDNote dnoteobj = new Consign.CNDNote();
                DataSet dsCnItem = dnoteobj.getCnItemListByConsABillMId(displayID);
                consItGNo1.fillCombo(dsCnItem);
                foreach (DataRow row in cNDNoteDS.Tables["ConsRef_F"].Rows)
                {
                    // Single quotes are doubled so an ID containing a quote still forms a valid
                    // Select filter.
                    DataRow[] drCnItem = dsCnItem.Tables[0].Select("ConsRef_FId ='"+row["ConsRef_FID"].ToString().Replace("'", "''")+"'");
                    if (drCnItem.Length > 0)
                    {
                        foreach (DataRow itrow in drCnItem)
                        {
                            row["ItName"] = itrow["ItName"];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds each grid column key only when it is absent, so setUltraGrid can address all ten
        /// keys and calling this again adds nothing.
        /// </summary>
        void createColumns()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridConsRef_F.DisplayLayout.Bands[0];
            if (!band.Columns.Exists("ConsItemId")) band.Columns.Add("ConsItemId");
            if (!band.Columns.Exists("ItName")) band.Columns.Add("ItName");
            if (!band.Columns.Exists("ABillNo")) band.Columns.Add("ABillNo");
            if (!band.Columns.Exists("RefNo")) band.Columns.Add("RefNo");
            if (!band.Columns.Exists("ConsRackId")) band.Columns.Add("ConsRackId");

            if (!band.Columns.Exists("Qty")) band.Columns.Add("Qty");
            if (!band.Columns.Exists("UnitId")) band.Columns.Add("UnitId");

            if (!band.Columns.Exists("TQty")) band.Columns.Add("TQty");
            if (!band.Columns.Exists("TUnitId")) band.Columns.Add("TUnitId");
            if (!band.Columns.Exists("RentAmt")) band.Columns.Add("RentAmt");

        }

        /// <summary>
        /// Binds three total controls to calc manager sums over the grid's ConsRef_F band. The path
        /// names the grid, then the band, then the column, so the totals follow any edit to Qty,
        /// TQty or RentAmt.
        /// </summary>
        void calcTotal()
        {
            CalcSettings calcProperties = null;
            calcProperties = ucCalcManager1.GetCalcSettings(currencyTOTQTY);
            calcProperties.Alias = "totqty";
            calcProperties.PropertyName = "Value";
            calcProperties.Formula = "sum ([//gridConsRef_F/ConsRef_F/Qty])";

            calcProperties = ucCalcManager1.GetCalcSettings(currencyTotTQty);
            calcProperties.Alias = "tottqty";
            calcProperties.PropertyName = "Value";
            calcProperties.Formula = "sum ([//gridConsRef_F/ConsRef_F/TQty])";

            calcProperties = ucCalcManager1.GetCalcSettings(currencyTotRentAmt);
            calcProperties.Alias = "rentamt";
            calcProperties.PropertyName = "Value";
            calcProperties.Formula = "sum ([//gridConsRef_F/ConsRef_F/RentAmt])";
        }

        /// <summary>
        /// With Kannada narration the remarks box uses the unicode language font at 8 points;
        /// otherwise it keeps its designer font.
        /// </summary>
        void setFontName()
        {
            String Langfontname = LangHelper.unicodelangFontName;
            if (narrationEngOrKan == (int)EnumSetLanguages.Kannada)
            {
                txtRemarks.Font = new System.Drawing.Font(
                Langfontname, 8.0F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Switches input to Kannada while the remarks box has focus; txtRemarks_Leave switches
        /// back to English.
        /// </summary>
        void txtRemarks_Enter(object sender, EventArgs e)
        {
            if (narrationEngOrKan == (int)EnumSetLanguages.Kannada)
            {
                LangHelper.langActivateUnicode((int)EnumSetLanguages.Kannada);
            }
        }

        void txtRemarks_Leave(object sender, EventArgs e)
        {
            if (narrationEngOrKan == (int)EnumSetLanguages.Kannada)
            {
                LangHelper.langActivateUnicode((int)EnumSetLanguages.English);
            }
        }
        /// <summary>
        /// For #BALABILLS in Normal or Edit, a date and a GL account are required first. When no
        /// sub account is given and the account has hassubac or linksub set to 1, the control
        /// account and then a sub account number are asked for. Any missing item returns before the
        /// bill list opens; other modes skip these checks.
        /// </summary>
        void detailFormToolBar_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "#BALABILLS")
            {
                if (entry == EntryEnum.Normal || entry == EntryEnum.Edit)
                {
                    if (dateTimeDt.Value == null)
                    {
                        WinUIHelper.msgbox("Enter Date");
                        dateTimeDt.Focus();
                        return;
                    }
                    if (acList1.aclistValue == null || acList1.aclistValue.ToString() == "")
                    {
                        WinUIHelper.msgbox("Select " + "GL.A/c");
                        acList1.Controls[0].Focus();
                        return;
                    }
                    if (subAcno1.subAcnoValue == null || subAcno1.subAcnoValue.ToString() == "")
                    {
                        BusinessRules.Account objbusac = new BusinessRules.Account();
                        Common.Model.Account objmodac = objbusac.getAcProperties(acList1.aclistValue.ToString());
                        // The sub account is demanded only for accounts that carry or link sub
                        // accounts; other accounts go on without one.
                        if (objmodac.hassubac == 1 || objmodac.linksub == 1)
                        {
                            if (cmbAcheadId.Value == null)
                            {
                                WinUIHelper.msgbox("Select " + this.labelCtrlAc.Text);
                                cmbAcheadId.Focus();
                                return;
                            }
                            else
                            {
                                WinUIHelper.msgbox("Enter Or Select A/c.Number");
                                subAcno1.Enabled = true;
                                subAcno1.Controls[0].Enabled = true;
                                subAcno1.Controls[0].Focus();
                                return;
                            }
                        }
                    }
                }
                // The list form gets this form's dataset itself, so bills picked there land in the
                // same cNDNoteDS the grid shows.
                CNABillBalList cnabillbalform = new CNABillBalList();
                cnabillbalform.myParentDNoteDS = cNDNoteDS;
                cnabillbalform.entry = entry;
                cnabillbalform.displayID = displayID;
                cnabillbalform.strAcmastID = acList1.aclistValue.ToString();
                // Convert.ToString gives an empty string for a null sub account, so the list
                // receives "" when none is chosen.
                cnabillbalform.strAcSubID = Convert.ToString(subAcno1.subAcnoValue);
                cnabillbalform.strLocID = cNDNoteDS.Tables["ConsABillM"].Rows[0]["Locid"].ToString();
                cnabillbalform.strTranDt = dateTimeDt.Value.ToString();
                if (cnabillbalform.ShowDialog() == DialogResult.OK)
                {
                    // After bills are accepted the account controls are locked, so the account
                    // cannot change while the grid holds that account's bills.
                    dateTimeDt.ReadOnly = false;
                    acList1.Enabled = false;
                    cmbAcheadId.Enabled = false;
                    subAcno1.Enabled = false; 
                }
            }
        }
    }
}
