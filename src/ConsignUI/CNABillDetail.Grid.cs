/*
 * Drives a consignment bill entry form: it checks header fields, sets up the item-reference grid,
 * keeps totals and the narration language, and prints the bill. Header handlers act only in ADD or
 * MODIFY mode. A change of subtype or date re-reads the numbering configuration, which decides
 * whether the voucher number, prefix and suffix can be typed. The grid is bound to the ConsRef_F
 * table of cNABillDS, and item codes go through the consItGNo1 lookup. The cell Tag string "true"
 * or "false" marks whether a code changed since editing began, so only changed codes are validated
 * on exit. The calc manager sums grid columns into total controls, and printing uses the layout
 * named in the bill settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

using WinUI;
using Common;

using Consign;
using BusinessRules;
using WindowsControlLibraryInfragistic;
using Consign.Model;

namespace ConsignUI
{
    public partial class CNABillDetail : WinUI.Base_Forms.BaseForm
    {
        #region event handlers

        /// <summary>
        /// In ADD or MODIFY mode a blank subtype is rejected and focus is sent back to the combo.
        /// In MODIFY mode the subtype may change only when the old and new subtypes map to the same
        /// number ID from Allmast.getNOID. Otherwise the subtype, prefix and suffix are restored
        /// from the saved master row.
        /// </summary>
        private void cmbVcTypeSubId_Validated(object sender, EventArgs e)
        {
            if (entry == EntryEnum.MODIFY || entry == EntryEnum.ADD)
            {
                if (cmbVcTypeSubId.Value == null || cmbVcTypeSubId.Value == System.DBNull.Value)
                {
                    WinUIHelper.msgbox("Sub.Type should not be blank");
                    cmbVcTypeSubId.Focus();
                    return;
                }
                else
                {
                    if (entry == EntryEnum.MODIFY)
                    {
                        Allmast allmast = new Allmast();
                        // The old subtype is read from master row 0 of ConsABillM, not from the
                        // combo, because the combo already holds the new choice.
                        string oldNoID = allmast.getNOID(cNABillDS.Tables["ConsABillM"].Rows[0]["VcTypeSubId"].ToString());
                        string newNoID = allmast.getNOID(cmbVcTypeSubId.Value.ToString());
                        if (oldNoID != newNoID)
                        {
                            WinUIHelper.msgbox("No,Configuration is different,U can't change the subtype");
                            // Restoring all three values keeps the voucher on the numbering of its
                            // saved configuration.
                            cmbVcTypeSubId.Value = cNABillDS.Tables["ConsABillM"].Rows[0]["VcTypeSubId"];
                            txtPfix.Text = cNABillDS.Tables["ConsABillM"].Rows[0]["Pfix"].ToString();
                            txtSfix.Text = cNABillDS.Tables["ConsABillM"].Rows[0]["Sfix"].ToString();
                            cmbVcTypeSubId.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only in ADD mode, this presets the party account from the transaction type's acmastID
        /// into both acList1 and cmbAcheadId. An empty or null id leaves both untouched.
        /// </summary>
        private void fillPartyAc()
        {
            if (entry == EntryEnum.ADD)
            {
                if (!String.IsNullOrEmpty(cnBillTypeAct.acmastID))
                {
                    acList1.aclistValue = cnBillTypeAct.acmastID;
                    cmbAcheadId.Value = cnBillTypeAct.acmastID;
                    // The combo is checked after the assignment, so the sub-account control and
                    // its inner control are enabled only when the combo actually holds a value.
                    if (cmbAcheadId.Value != null)
                    {
                        subAcno1.Enabled = true;
                        subAcno1.Controls[0].Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Needs both a subtype and a date, because the number ID comes from the subtype and its
        /// configuration is looked up for that date. With MANUAL entry the voucher number is
        /// editable, and prefix and suffix are editable per their flags. Their defaults are filled
        /// only in ADD mode, so MODIFY keeps the saved ones. Any other entry type always overwrites
        /// prefix and suffix from the configuration and locks all three boxes. Any exception during
        /// lookup shows "Invalid Number ID" and leaves the controls as they were.
        /// </summary>
        private void checkNumberFeature()
        {
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                if (cmbVcTypeSubId.Value != null && dateTimeDt.Value != null)
                {
                    Allmast a = new Allmast();
                    string noId = a.getNOID(cmbVcTypeSubId.Value.ToString());
                    // The date is round-tripped through its string form, so parsing depends on the
                    // current culture's date format.
                    DateTime dt = DateTime.Parse(dateTimeDt.Value.ToString());
                    Nomast n = new Nomast();
                    try
                    {
                        Common.Model.Number num = n.getNoConfig(noId, dt);
                        if (num.noEntryType == (int)Nomast.NoEntryTypeEnum.MANUAL)
                        {
                            txtVcno.Enabled = true;
                            txtSfix.Enabled = (num.enableSfix == 1);
                            txtPfix.Enabled = (num.enablePfix == 1);
                            if (entry == EntryEnum.ADD)
                            {
                                txtSfix.Value = num.sPfix;
                                txtPfix.Value = num.pPfix;
                            }
                        }
                        else
                        {
                            txtPfix.Value = num.pPfix;
                            txtSfix.Value = num.sPfix;
                            txtVcno.Enabled = false;
                            txtPfix.Enabled = false;
                            txtSfix.Enabled = false;
                        }
                    }
                    catch
                    {
                        WinUIHelper.msgbox("Invalid Number ID");
                    }
                }
            }
        }

        /// <summary>
        /// In ADD or MODIFY mode the section is preset from the transaction type. The section combo
        /// is then locked and removed from the tab order when the type forbids other sections
        /// (allowanySec 0) or the source offers exactly one section. Otherwise it is enabled. The
        /// cast requires the combo's DataSource to be a DataSet.
        /// </summary>
        private void setControlsAsPerTranSubType()
        {
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                cmbSecID.Value = cnBillTypeAct.secID;
            }
            DataSet ds = (DataSet)cmbSecID.DataSource;
            if (cnBillTypeAct.allowanySec == 0 || ds.Tables[0].Rows.Count == 1)
            {
                cmbSecID.Enabled = false;
                cmbSecID.TabStop = false;
                return;
            }
            cmbSecID.Enabled = true;
            cmbSecID.TabStop = true;
        }

        private void dateTimeDt_Enter(object sender, EventArgs e)
        {
            // Selecting the whole value lets the user overwrite the date by typing.
            dateTimeDt.SelectAll();
        }

        /// <summary>
        /// Each date change re-evaluates numbering, because the number configuration is chosen by
        /// date.
        /// </summary>
        private void dateTimeDt_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimeDt.Value != null)
            {
                checkNumberFeature();
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the date control until a date is entered, in ADD and MODIFY
        /// modes only.
        /// </summary>
        private void dateTimeDt_Validating(object sender, CancelEventArgs e)
        {
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                if (dateTimeDt.Value == null)
                {
                    WinUIHelper.msgbox("Please Enter the date");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The number is checked only while the box is enabled, that is, under manual numbering. A
        /// locked, automatically numbered box is never checked.
        /// </summary>
        private void txtVcno_Validating(object sender, CancelEventArgs e)
        {
            if (txtVcno.Enabled)
            {
                if (!Utility.isNumber(txtVcno.Text))
                {
                    WinUIHelper.msgbox("Invalid Number");
                    e.Cancel = true;
                }
            }

        }

        #region grid
        /// <summary>
        /// Binds the grid to ConsRef_F, applies the column layout in objOldColumns, and configures
        /// each column by key. ConsItemId is edited through consItGNo1's inner control with
        /// AutoEdit off. ItName, UnitId, TUnitId and MKAmount are not editable and stay black when
        /// disabled. Visible positions 0 to 8 fix the column order.
        /// </summary>
        private void setUltraGrid()
        {
            gridConsRef_F.DataSource = cNABillDS;
            gridConsRef_F.DataMember = "ConsRef_F";
            WinUIHelper.setGridColumns(gridConsRef_F, objOldColumns, 0);
            // The += adds a new subscription on every call, so this setup should run once per
            // grid.
            gridConsRef_F.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(gridConsRef_F_BeforeRowInsert);

            ColumnsCollection c = gridConsRef_F.DisplayLayout.Bands[0].Columns;
            c["ConsItemId"].EditorControl = consItGNo1.Controls[0];
            c["ConsItemId"].AutoEdit = false;
            c["ConsItemId"].Header.Caption = "Item Code";
            // These three hooks let the lookup control replace the normal dropdown and track
            // edits; see the handlers below.
            c["ConsItemId"].Editor.BeforeDropDown += new CancelEventHandler(this.consItGNo1Editor_BeforeDropDown);
            c["ConsItemId"].Editor.KeyUp += new KeyEventHandler(this.consItGNo1Editor_KeyUp);
            c["ConsItemId"].Editor.ValueChanged +=new EventHandler(this.consItGNo1Editor_ValueChanged);
            c["ConsItemId"].Width = 100;
            c["ConsItemId"].SortIndicator = SortIndicator.Ascending;
            c["ConsItemId"].Header.VisiblePosition = 0;

            c["ItName"].Width = 150;
            c["ItName"].CellActivation = Activation.NoEdit;
            c["ItName"].CellAppearance.ForeColorDisabled = Color.Black;
            c["ItName"].SortIndicator = SortIndicator.Ascending;
            c["ItName"].Header.Caption = "Item Name";
            c["ItName"].Header.VisiblePosition = 1;

            c["RefNo"].Header.Caption = "Ref.No.";
            c["RefNo"].Width = 75;
            c["RefNo"].SortIndicator = SortIndicator.Ascending;
            c["RefNo"].Header.VisiblePosition = 2;

            c["Qty"].Header.Caption = "Qty";
            c["Qty"].Width = 75;
            c["Qty"].SortIndicator = SortIndicator.Ascending;
            c["Qty"].Header.Appearance.TextHAlign = HAlign.Right;
            c["Qty"].CellAppearance.TextHAlign = HAlign.Right;
            c["Qty"].Header.VisiblePosition = 3;
            // The mask allows nine digits before the decimal point and three after. TQty and
            // MKRate use the same mask.
            c["Qty"].MaskInput = "{double:9.3}";

            c["UnitId"].EditorControl = cmbGridUnitId;
            c["UnitId"].Header.Caption = "Unit";
            // Unit cells are not editable by hand. They are filled from the item when the item
            // code leaves edit mode (see gridConsRef_F_AfterExitEditMode).
            c["UnitId"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            c["UnitId"].Width = 75;
            c["UnitId"].SortIndicator = SortIndicator.Ascending;
            c["UnitId"].CellActivation = Activation.NoEdit;
            c["UnitId"].CellAppearance.ForeColorDisabled = Color.Black;
            c["UnitId"].Header.VisiblePosition = 4;

            c["TQty"].Header.Caption = "T.Qty";
            c["TQty"].Width = 75;
            c["TQty"].SortIndicator = SortIndicator.Ascending;
            c["TQty"].Header.Appearance.TextHAlign = HAlign.Right;
            c["TQty"].CellAppearance.TextHAlign = HAlign.Right;
            c["TQty"].Header.VisiblePosition = 5;
            c["TQty"].MaskInput = "{double:9.3}";

            c["TUnitId"].EditorControl = cmbGridTUnitId;
            c["TUnitId"].Header.Caption = "T.Unit";
            c["TUnitId"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            c["TUnitId"].Width = 75;
            c["TUnitId"].SortIndicator = SortIndicator.Ascending;
            c["TUnitId"].CellActivation = Activation.NoEdit;
            c["tUnitId"].CellAppearance.ForeColorDisabled = Color.Black;
            c["TUnitId"].Header.VisiblePosition = 6;
            
            c["MKRate"].Header.Caption = "Market Rate";
            c["MKRate"].Width = 75;
            c["MKRate"].SortIndicator = SortIndicator.Ascending;
            c["MKRate"].Header.Appearance.TextHAlign = HAlign.Right;
            c["MKRate"].CellAppearance.TextHAlign = HAlign.Right;
            c["MKRate"].MaskInput = "{double:9.3}";
            c["MKRate"].Header.VisiblePosition = 7;

            c["MKAmount"].Header.Caption = "Market Value";
            // Market Value is computed by the calc manager as TQty times MkRate. For example, 2.5
            // at 40 gives 100.00, shown with two decimals by the mask below.
            c["MKAmount"].Formula = "[TQty]*[MkRate]";
            c["MKAmount"].Width = 75;
            c["MKAmount"].SortIndicator = SortIndicator.Ascending;
            c["MKAmount"].Header.Appearance.TextHAlign = HAlign.Right;
            c["MKAmount"].CellAppearance.TextHAlign = HAlign.Right;
            c["MKAmount"].MaskInput = "{double:9.2}";
            c["MKAmount"].Header.VisiblePosition = 8;
            c["MkAmount"].CellActivation = Activation.NoEdit;
            c["MkAmount"].CellAppearance.ForeColorDisabled = Color.Black;

        }

        /// <summary>
        /// Any value change in the item editor flags the active cell "true", so
        /// gridConsRef_F_BeforeExitEditMode validates the new code.
        /// </summary>
        private void consItGNo1Editor_ValueChanged(object sender, EventArgs e)
        {
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                UltraGridCell cell = gridConsRef_F.ActiveCell;
                if (cell != null)
                {
                    cell.Tag = "true";
                }
            }
        }
        
        /// <summary>
        /// Enter in the item editor is turned into Tab, so it moves to the next cell.
        /// </summary>
        private void consItGNo1Editor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Opening the dropdown runs the consItGNo1 search instead, seeded with the cell's current
        /// text. The found code and name are written into the active row, and the real dropdown is
        /// cancelled. An active row must exist.
        /// </summary>
        private void consItGNo1Editor_BeforeDropDown(object sender, CancelEventArgs e)
        {
            if (!e.Cancel)
            {
                consItGNo1.dropDown(gridConsRef_F.ActiveRow.Cells["ConsItemId"].Text);
                gridConsRef_F.ActiveRow.Cells["ConsItemId"].Value = consItGNo1.searchedValue;
                gridConsRef_F.ActiveRow.Cells["Itname"].Value = consItGNo1.searchedItName;
                e.Cancel = true;

            }
        }

        private void setUltraGridAdditionalStyle()
        {
            //to allow user to see row number
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectors = DefaultableBoolean.True;
            // Each row selector shows the row's index, and its header offers the column chooser.
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectorWidth = 30;
            gridConsRef_F.DisplayLayout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
        }

        /// <summary>
        /// The ConsRef_FId column default is set to a fresh id just before a row is inserted.
        /// Because the DataTable applies defaults when the row is created, each new row gets its
        /// own primary id.
        /// </summary>
        private void gridConsRef_F_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            cNABillDS.Tables["ConsRef_F"].Columns["ConsRef_FId"].DefaultValue = BusinessHelper.NewPrimaryID("ConsRef_F");
        }

        private void gridConsRef_F_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Commits the new grid row to the dataset at once, so it exists in ConsRef_F before
            // any cell is edited.
            e.Row.Update();
        }

        /// <summary>
        /// Refreshes the auto tooltip panel for the newly active cell. In edit modes the cell is
        /// highlighted yellow, and gridConsRef_F_AfterExitEditMode turns it back to white. This
        /// assumes an active cell exists.
        /// </summary>
        private void gridConsRef_F_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGridCell cell = gridConsRef_F.ActiveCell;
            hideAutoToolTipPanel(true);
            setAutoToolTipPanel(cell);
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                cell.Appearance.BackColor = Color.LightYellow;
            }
        }

        private void gridConsRef_F_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Keeps the item code as it was when editing began, in objConsItemId.
            if (gridConsRef_F.ActiveCell.Column.Key.ToLower() == "consitemid")
            {
                objConsItemId = gridConsRef_F.ActiveRow.Cells["consitemid"].Value;
            }
        }

        private void gridConsRef_F_AfterExitEditMode(object sender, EventArgs e)
        {
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                UltraGridRow row = gridConsRef_F.ActiveRow;
                UltraGridCell cell = gridConsRef_F.ActiveCell;
                cell.Appearance.BackColor = Color.White;
                // After the item code changes, ConsignUIHelper fills the row's unit and T.unit
                // cells for the new item.
                if (cell.Column.Key.ToLower() == "consitemid")
                {
                    ConsignUIHelper cnHelper = new ConsignUIHelper();
                    cnHelper.setUnitAndTUnitColumnData(row);
                }
            }
        }

        /// <summary>
        /// Before an item code is edited, the current code and name are stored in the lookup so a
        /// failed search can revert them. The search is limited to the bill's LocId from the master
        /// row. The Tag is reset to "false" so that only changes made during this edit trigger
        /// validation.
        /// </summary>
        private void gridConsRef_F_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (entry == EntryEnum.ADD || entry == EntryEnum.MODIFY)
            {
                UltraGridCell cell = gridConsRef_F.ActiveCell;
                if (cell.Column.Key.ToLower() == "consitemid")
                {
                    consItGNo1.oldValue = gridConsRef_F.ActiveRow.Cells["consitemid"].Value.ToString();
                    consItGNo1.oldItName = gridConsRef_F.ActiveRow.Cells["ItName"].Text;
                    consItGNo1.searchLocID = cNABillDS.Tables["ConsABillM"].Rows[0]["LocId"].ToString();

                    gridConsRef_F.ActiveCell.Tag = "false";
                }
            }
        }

        private void gridConsRef_F_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UltraGridCell cell = gridConsRef_F.ActiveCell;
            // Only an item code cell flagged "true" is checked; leaving an unchanged code skips
            // the lookup.
            if (cell.Column.Key.ToLower() == "consitemid" && cell.Tag != null && cell.Tag.ToString() == "true")
            {
                string newValue = cell.Text.ToString();
                // On failure, leaving edit mode is cancelled and the cell reverts to its old code.
                // The flag stays "true", so the next exit checks again. On success, the cell takes
                // the lookup's canonical code and the row takes its name.
                if (!consItGNo1.validate_Data(newValue))
                {
                    e.Cancel = true;
                    cell.Tag = "true";
                    cell.Value = consItGNo1.oldValue;
                }
                else
                {
                    cell.Value = consItGNo1.searchedValue;
                    cell.Row.Cells["ItName"].Value = consItGNo1.searchedItName;
                }
            }
        }

        private void gridConsRef_F_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToLower() == "consitemid")
            {
                // Typing directly in the cell also flags the code as changed.
                e.Cell.Tag = "true";
            }
        }

        private void gridConsRef_F_Validated(object sender, EventArgs e)
        {
            txtAutoToolTip.Visible = false;
        }

        private void gridConsRef_F_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGridCell cell = gridConsRef_F.ActiveCell;
            if (entry == EntryEnum.MODIFY || entry == EntryEnum.ADD)
            {
                if (cell != null)
                {
                    if (cell.Column.Key.ToUpper() == "CONSITEMID")
                    {
                        // Shift+Tab on the item code column moves focus to the control before the
                        // grid, instead of moving between cells.
                        if (e.KeyCode == Keys.Tab && e.Shift == true)
                        {
                            SelectNextControl(gridConsRef_F, false, true, true, true);
                        }
                    }
                }
            }
        }

        private void gridConsRef_F_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Deleting rows through the grid is always cancelled.
            e.Cancel = true;
        }

        /// <summary>
        /// Runs only for an existing bill (displayID set). It loads that bill's items, fills the
        /// lookup with them, and copies ItName into every ConsRef_F row whose ConsRef_FId matches.
        /// If several items match one row, the last one's name is kept.
        /// </summary>
        private void setGridControls()
        {
            if (this.displayID != null)
            {
                dataColMakeReadonly(false);
                Consign.CNABill cnABill = new CNABill();
                DataSet dsCnItem = cnABill.getCnItemListByConsABillMId(this.displayID);
                consItGNo1.fillCombo(dsCnItem);
                foreach (DataRow dr in cNABillDS.Tables["ConsRef_F"].Rows)
                {
                    // The filter is built by joining strings, with the id wrapped in single
                    // quotes.
                    DataRow[] drCnItem = dsCnItem.Tables[0].Select("ConsRef_FId ='" + dr["ConsRef_FID"] + "'");
                    if (drCnItem.Length > 0)
                    {
                        foreach (DataRow drc in drCnItem)
                        {
                            dr["ItName"] = drc["ItName"];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds any of the nine expected keys missing from the band, so later lookups by key find a
        /// column. Existing columns are left unchanged, and repeat calls add nothing.
        /// </summary>
        private void createColumns()
        {
            UltraGridBand band1 = gridConsRef_F.DisplayLayout.Bands[0];
            if (!band1.Columns.Exists("ConsItemId"))
            {
                band1.Columns.Add("ConsItemId");
            }
            if (!band1.Columns.Exists("ItName"))
            {
                band1.Columns.Add("ItName");
            }
            if (!band1.Columns.Exists("RefNo"))
            {
                band1.Columns.Add("RefNo");
            }

            if (!band1.Columns.Exists("Qty"))
            {
                band1.Columns.Add("Qty");
            }
            if (!band1.Columns.Exists("UnitId"))
            {
                band1.Columns.Add("UnitId");
            }
            if (!band1.Columns.Exists("TQty"))
            {
                band1.Columns.Add("TQty");
            }
            if (!band1.Columns.Exists("TUnitId"))
            {
                band1.Columns.Add("TUnitId");
            }
            if (!band1.Columns.Exists("MKRate"))
            {
                band1.Columns.Add("MKRate");
            }
            if (!band1.Columns.Exists("MKAmount"))
            {
                band1.Columns.Add("MKAmount");
            }
            

        }

        /// <summary>
        /// Binds three total controls to calc manager formulas that sum one grid column each over
        /// all rows. The path names the grid, then the band, then the column. For example, Qty
        /// values 2 and 3.5 give a total of 5.5.
        /// </summary>
        private void calcTotal()
        {
            CalcSettings cs = null;
            cs = ucCalcManager1.GetCalcSettings(currencyTOTQTY);
            cs.Alias = "totqty";
            cs.PropertyName = "Value";
            cs.Formula = "sum ([//gridConsRef_F/ConsRef_F/Qty])";

            cs = ucCalcManager1.GetCalcSettings(currencyTotTQty);
            cs.Alias = "tottqty";
            cs.PropertyName = "Value";
            cs.Formula = "sum ([//gridConsRef_F/ConsRef_F/TQty])";

            cs = ucCalcManager1.GetCalcSettings(currencyTotMkAmount);
            cs.Alias = "mkamount";
            cs.PropertyName = "Value";
            cs.Formula = "sum ([//gridConsRef_F/ConsRef_F/MKAmount])";
        }


        #endregion

        #region Narration

        /// <summary>
        /// Only when narration is set to Kannada, the remarks box gets the Unicode language font
        /// from LangHelper at 8 pt. Otherwise its font is unchanged.
        /// </summary>
        private void setFontName()
        {
            String fontName = SmUtils.LangHelper.unicodelangFontName;
            if (narrationEngOrKan == (int)EnumSetLanguages.Kannada)
            {
                txtRemarks.Font = new Font(fontName, 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Switches keyboard input to Kannada while the remarks box has focus.
        /// </summary>
        private void txtRemarks_Enter(object sender, EventArgs e)
        {
            if (narrationEngOrKan == (int)EnumSetLanguages.Kannada)
            {
                SmUtils.LangHelper.langActivateUnicode((int)EnumSetLanguages.Kannada);
            }
        }

        /// <summary>
        /// Switches input back to English on leaving, so other fields are typed in English.
        /// </summary>
        private void txtRemarks_Leave(object sender, EventArgs e)
        {
            if (narrationEngOrKan == (int)EnumSetLanguages.Kannada)
            {
                SmUtils.LangHelper.langActivateUnicode((int)EnumSetLanguages.English);
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Reads the bill settings for the master row's subtype, using the first row. When
        /// IsDirectPrint is 1, the user is asked first and a Yes sends the report straight to the
        /// printer. Any other value opens the viewer without asking. An empty or null RepName shows
        /// a configuration message instead. int.Parse throws if IsDirectPrint is not an integer.
        /// </summary>
        private void printABill()
        {
            DataRow drM = cNABillDS.Tables["ConsABillM"].Rows[0];

            BillSet bsbill = new BillSet();
            Loc lc = new Loc();
            DataSet dsbillSet = bsbill.getById(drM["VcTypeSubID"].ToString());
            DataRow drbillSet = dsbillSet.Tables[0].Rows[0];
            int directPrint = int.Parse(drbillSet["IsDirectPrint"].ToString());

            if (!drbillSet.IsNull("RepName") && drbillSet["RepName"].ToString() != String.Empty)
            {
                bool proceedPrint = true;
                if (directPrint == 1)
                {
                    if (WinUIHelper.msgbox("Do you want to print?", MsgButtonsEnum.YesNoButtons, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        proceedPrint = false;
                    }
                }
                if (proceedPrint)
                {
                    CNABill cn = new CNABill();
                    DataSet ds = cn.getABill(drM["ConsABillMId"].ToString());
                    // The dataset schema is written to ABILLReport.xml before the layout is loaded
                    // and bound to the same dataset.
                    WinUI.CrystalWin.CrystalHelper.writeXmlSchema(ds, "ABILLReport.xml");
                    string repLayName = drbillSet["RepName"].ToString();
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rptDoc.Load(WinUIHelper.getReportPath(repLayName));
                    rptDoc.SetDataSource(ds);
                    SmUtils.NumberToLang ntl = new SmUtils.NumberToLang();
                    // Common report parameters are set for the bill's location, with "#ALL" as the
                    // second argument.
                    WinUI.CrystalWin.CrystalHelper.setCommonParametersToReports(rptDoc, drM["LocId"].ToString(), "#ALL");

                    if (directPrint == 1)
                    {
                        WinUI.CrystalWin.Viewer.reportViewer.printReport(rptDoc);
                    }
                    else
                    {
                        WinUI.CrystalWin.Viewer.reportViewer.showReport(rptDoc);
                    }
                }
            }
            else
            {
                WinUIHelper.msgbox("Report Setting not properly mentioned for this Transaction Type..\r\nVerify Administrator-Configuration-Transaction Type Setting-Accounting..");
            }
        }

        /// <summary>
        /// Rewrites the ref argument into a full path. When the program runs from a bin\debug or
        /// bin\release folder (case-insensitive), the path climbs three levels up. Otherwise the
        /// layout sits next to the executable. For example, "R.rpt" from X\bin\debug becomes
        /// X\bin\debug\..\..\..\R.rpt.
        /// </summary>
        private void devexRepLayoutPath(ref string repLayoutName)
        {
            if (Application.StartupPath.ToLower().EndsWith(@"\bin\debug") || Application.StartupPath.ToLower().EndsWith(@"\bin\release"))
            {
                repLayoutName = Application.StartupPath + @"\..\..\..\" + repLayoutName;
            }
            else
            {
                repLayoutName = Application.StartupPath + @"\" + repLayoutName;
            }
        }

        
    }
}
