/*
 * Drives the D-Note consignment entry form, working on one shared dataset in which the ConsABillM
 * row holds the header, the ConsABillAdd row holds the name and remark, and ConsRef_F holds the
 * grid lines. Load resolves the entity from displayID, builds the combos, reads config and wires
 * the account-control events. add creates a blank header and view reloads it; both then push the
 * row into the controls through setControls. save copies the controls back and validates. It then
 * posts through insert, update or temp posting, handles errors and override prompts, and reloads.
 * The GL account, control account and sub-account controls chain: each change clears or re-derives
 * the next one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Common;
using WinUI;
using WinUI.Admin_Controls;
using Infragistics.Win.UltraWinGrid;
using SmUtils;
using System.Collections.Generic;
using System.Data;
using Consign;
using BusinessRules;

namespace ConsignUI
{
    public partial class CNDNoteDetail:WinUI.Base_Forms.BaseForm
    {
        #region Control Member Variables
        /// <summary>
        /// Cleared and refilled by add and view rather than replaced, so the reference given to
        /// baseTempDS in Load stays valid.
        /// </summary>
        Consign.DS.CNDNoteDS cNDNoteDS = new Consign.DS.CNDNoteDS();
        #endregion Control Member Variables
        #region Constructors
        public CNDNoteDetail()
		{
            InitializeComponent();
        }

        #endregion //Constructors
        #region Control Events Handling
        private void CNDNoteDetail_Load(object sender, EventArgs e)
        {
            createColumns();
            // For an existing record, entityID and mid come from that record. This must happen
            // before buildCombo, which loads the transaction-type list by entityID.
            if (!string.IsNullOrEmpty(displayID))
            {
                Consign.CNDNote cNDNote = new Consign.CNDNote();
                System.Data.DataSet ds = cNDNote.getentityproperty(displayID);
                entityID = ds.Tables[0].Rows[0]["VcTypeId"].ToString();
                mid = ds.Tables[0].Rows[0]["mid"].ToString();
            }

            ConsignUIHelper consignuiHelper = new ConsignUIHelper();
            consignuiHelper.initializeNewDNoteColumns(cNDNoteDS);
            consignuiHelper.setConsignDetailGridStyle(gridConsRef_F);
            // The base form is told to use ConsABillM keyed by ConsABillMId. saveToBusiness passes
            // the table name on when the save mode is SaveInTempOnly.
            baseTempDS = cNDNoteDS;
            baseTempFactTblName = "ConsABillM";
            baseTempFactTblFieldName = "ConsABillMId";
            
            objOldColumns = gridConsRef_F.DisplayLayout.Bands[0].Columns.All;

            buildCombo();
            bindControls();
            BusinessRules.ConfigMast cfm = new BusinessRules.ConfigMast();
            // The config values are cast directly to int or decimal, and are read only here, once
            // per form load.
            narrationEngOrKan = (int)cfm.getConfigNByID("#CMKNARATION");
            rentMinDays = (int)cfm.getConfigNByID("#CM558");
            rentPerBag = (decimal)cfm.getConfigNByID("#CM557");
            setFontName();
            // The handlers attach to the inner editor (Controls[0]) of the account controls, so
            // they fire on the editor's own text and validation events.
            acList1.Controls[0].Validated += new EventHandler(acList1_Validated);
            acList1.Controls[0].TextChanged += new EventHandler(acList1_TextChanged);
            subAcno1.Controls[0].TextChanged+=new EventHandler(subAcno1_TextChanged);
            
            calcTotal();
            showActive();
            setUltraGridAdditionalStyle();
            dateTimeDt.Focus();
        }

        /// <summary>
        /// Opens the D-Note list as an MDI child. strDetailFormname carries this class's
        /// namespace-qualified name, and showPermitted displays the list.
        /// </summary>
        public static void loadlist(System.Windows.Forms.Form mainForm, string menuID, string menuEntityID)
        {

            CNTranCommonList commonlist = new CNTranCommonList();
            commonlist.mid = menuID;
            commonlist.entityID = menuEntityID;
            commonlist.strDetailFormname = "ConsignUI.CNDNoteDetail";
            commonlist.MdiParent = mainForm;
            commonlist.Text = "D-Note Transaction List";
            commonlist.showPermitted();
        }
        public override void showActive()
        {
            base.showActive();
        }
        #endregion
        /// <summary>
        /// Loads every combo's data source; the transaction-type list is filtered by entityID, so
        /// Load sets entityID first.
        /// </summary>
        protected override void buildCombo()
        {
            base.buildCombo();
            BusinessRules.Allmast allmast = new BusinessRules.Allmast();
            cmbVcTypeSubId.ValueMember = "AllmastId";
            cmbVcTypeSubId.DisplayMember = "Name";
            cmbVcTypeSubId.DataSource = allmast.getBySecIdList(entityID);
            WinUIHelper.setComboColumns(cmbVcTypeSubId, "Pfix");
            // Widens the Name column to the combo's own width so the dropdown shows full names.
            cmbVcTypeSubId.DisplayLayout.Bands[0].Columns["Name"].Width = cmbVcTypeSubId.Width;
            acList1.setAcListCombo("SHARE");
            BusinessRules.Account ac = new Account();
            cmbAcheadId.ValueMember = "AcmastId";
            cmbAcheadId.DisplayMember = "Account";
            cmbAcheadId.DataSource = ac.getHasSubList();
            cmbAcheadId.DisplayLayout.Bands[0].Columns["account"].MinWidth = 150;
            cmbAcheadId.DisplayLayout.Bands[0].Columns["pfix"].MinWidth = 100;

            BusinessRules.Loc loc = new BusinessRules.Loc();
            allSectionDs = loc.getSections();
            // Receives the current entry mode along with the full section set kept in
            // allSectionDs.
            WinUIHelper.resetEntryLocationSectionComboData(null, cmbSecID,null,allSectionDs,entry);

            Consign.CNRack cnrack = new Consign.CNRack();
            cmbGridConsRackId.ValueMember = "ConsRackId";
            cmbGridConsRackId.DisplayMember = "Name";
            cmbGridConsRackId.DataSource = cnrack.getConsRacks();

            Inventory.UnitInv UnitInvObj = new Inventory.UnitInv();
            System.Data.DataSet unitsDs = UnitInvObj.getUnits();

            cmbGridUnitId.DisplayMember = "UnitName";
            cmbGridUnitId.ValueMember = "UnitId";
            // Both unit combos bind to the same unitsDs instance, so one query serves the unit and
            // T-unit grid columns.
            cmbGridUnitId.DataSource = unitsDs;

            cmbGridTUnitId.DisplayMember = "UnitName";
            cmbGridTUnitId.ValueMember = "UnitID";
            cmbGridTUnitId.DataSource = unitsDs;
        }
        protected override void bindControls()
        {
            base.bindControls();

            setUltraGrid();

        }
        /// <summary>
        /// Copies the ConsABillM and ConsABillAdd rows into the controls, then adjusts them by
        /// mode. It indexes Rows[0] of both tables, so the dataset must already hold them.
        /// </summary>
        protected override void setControls()
        {
            base.setControls();
            System.Data.DataRow dr = cNDNoteDS.Tables["ConsABillM"].Rows[0];
            dateTimeDt.Value = dr.IsNull("Dt") ? null : dr["Dt"];
            // TM is parsed from its string form with the current culture. A null TM leaves the
            // picker showing its previous time.
            if (!dr.IsNull("TM"))
                dateTimeTM.Value = DateTime.Parse(dr["TM"].ToString());
            cmbVcTypeSubId.Value = dr["VcTypeSubId"];
            txtPfix.Text = dr["Pfix"].ToString();
            txtVcno.Text = dr["Vcno"].ToString();
            txtSfix.Text = dr["Sfix"].ToString();
            txtRefNo.Text = dr["RefNo"].ToString();
            cmbSecID.Value = dr["SecId"];
            acList1.aclistValue = dr["AcmastId"];
            cmbAcheadId.Value = dr["AcHeadId"];
            subAcno1.subAcnoValue = dr["AcSubId"];

            System.Data.DataRow drAdd = cNDNoteDS.Tables["ConsABillAdd"].Rows[0];
            txtName.Text = drAdd["Name"].ToString();
            this.txtRemarks.Text = drAdd["Remark"].ToString();
            switch (entry)
            {
                case EntryEnum.New:
                    gridConsRef_F.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
                    // New entries always start dated today, overriding the blank row's Dt. The
                    // control-account and sub-account editors stay disabled until validateAcmastId
                    // enables them.
                    this.dateTimeDt.Value = Settings.userInfo.today;
                    dateTimeTM.Value = BusinessRules.BusinessHelper.getEntryDt();
                    subAcno1.Controls[0].Enabled = false;
                    cmbAcheadId.Enabled = false;
                    consItGNo1.refreshControl();

                    // The first form of a session picks the first transaction type in the combo's
                    // data, or none if the list is empty. After a save it reuses the last saved
                    // type; for example, saving a type-X note makes the next add start at X.
                    if (objOldVcTypeSubId == null)
                    {
                        DataSet comboDs = (DataSet)cmbVcTypeSubId.DataSource;
                        if (comboDs.Tables[0].Rows.Count != 0)
                            cmbVcTypeSubId.Value = comboDs.Tables[0].Rows[0]["AllmastId"];//For Consign// binding first tranType
                    }
                    else
                        cmbVcTypeSubId.Value = objOldVcTypeSubId;

                    // The section falls back to the last saved one only when the blank row left
                    // the combo empty.
                    if (cmbSecID.Value == null)
                        cmbSecID.Value = objOldSecId;

                    break;
                case EntryEnum.View:
                    // Loads the sub-account list for the stored control account so the stored
                    // sub-account can display. Both editors are hidden when the record has no
                    // control account.
                    subAcno1.fillCombo(dr["AcHeadId"].ToString(), dr["AcSubId"].ToString());

                    dateTimeDt.Focus();
                    if ((dr["AcHeadId"] == System.DBNull.Value) || (dr["AcHeadId"] == null))
                    {
                        cmbAcheadId.Visible = false;
                        subAcno1.Visible = false;
                    }
                    else
                    {
                        cmbAcheadId.Visible = true;
                        subAcno1.Visible = true;
                    }

                    break;
            }

            setUltraGridAdditionalStyle();
            // Adding grid rows is enabled after every mode, View included.
            gridConsRef_F.DisplayLayout.Bands[0].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
        }
        /// <summary>
        /// In Read action the pending copy in modifiedDS is dumped into the dataset. Otherwise it
        /// is reloaded by displayID. setControls indexes Rows[0], so an empty result would make it
        /// throw.
        /// </summary>
        protected override void view()
        {
            base.view();
            cNDNoteDS.Clear();
            if (action == ActionEnum.Read)
            {
                Common.Utility.dumpDSToDS(modifiedDS, cNDNoteDS);
                baseTempDS = cNDNoteDS;
            }
            else
            {
                BusinessRules.BusinessHelper.SetPrimaryId(cNDNoteDS);
                fill();
            }
            setControls();
            refreshcheckingCtrls();
            setGridControls();
        }
        /// <summary>
        /// Refills the shared dataset in place by displayID and returns that same instance.
        /// </summary>
        public override System.Data.DataSet fill()
        {
            base.fill();
            Consign.CNDNote cNDNote = new Consign.CNDNote();
            cNDNote.fillByID(cNDNoteDS, displayID);
            return cNDNoteDS;
        }
        /// <summary>
        /// Starts a fresh entry: clears the data, assigns primary ids and creates a blank
        /// ConsABillM row with a new transaction number before setControls reads it.
        /// </summary>
        protected override void add()
        {
            base.add();


            cNDNoteDS.Clear();
            BusinessRules.BusinessHelper.SetPrimaryId(cNDNoteDS);
            BusinessRules.BusinessHelper.CreateBlank(cNDNoteDS, "ConsABillM", BusinessRules.BusinessHelper.getTranNumber());
            setControls();
            dateTimeDt.Focus();
        }
        protected override bool modify()
        {
            // The base result only gates the control changes; the method returns true either way.
            if (base.modify())
            {
                modifyRefresh();
                // When a sub-account is stored, the name comes from it, so the name box is
                // disabled. The GL account, control account and sub-account are locked while
                // editing, but the date stays editable.
                if (cNDNoteDS.Tables["ConsABillM"].Rows[0]["AcSubId"] != System.DBNull.Value)
                {
                    setAddressControl(false);
                }
                setControlsAsPerTranSubType();
                dateTimeDt.ReadOnly = false;
                acList1.Enabled = false;
                cmbAcheadId.Enabled = false;
                subAcno1.Enabled = false;
                txtRefNo.Focus();
            }
            return true;
        }
        protected override bool delete()
        {
            if (base.delete())
            {
                // The two columns are made read-only around the business call and made writable
                // again afterwards. The grid is unbound so the deletion does not drive grid
                // updates.
                dataColMakeReadonly(true);
                ErrorData errorData = new ErrorData();
                gridConsRef_F.DataSource = null;

                Consign.CNDNote cNDNote = new Consign.CNDNote();
                bool blnOk = cNDNote.delete(cNDNoteDS, errorData);
                if (blnOk)
                {
                    this.Close();
                }
                else
                {
                    // Failures are numbered from 1; for example, two errors give "Cannot Delete",
                    // then "1. first", then "2. second". The grid is then rebound.
                    string strErrMsg = "Cannot Delete\r\n";
                    int iRow = 0;
                    foreach (System.Data.DataRow dr in errorData.Tables[0].Rows)
                    {
                        iRow++;
                        strErrMsg += iRow + ". " + dr["ErrorMsg"] + "\r\n";
                    }
                    WinUIHelper.msgbox(strErrMsg);
                    setUltraGrid();
                }

                dataColMakeReadonly(false);
            }
            return true;
        }
        protected override void save()
        {
            base.save();
            System.Data.DataRow dr = cNDNoteDS.Tables["ConsABillM"].Rows[0];
            // Without a date, TM stores only the picker's time text. Otherwise Dt gets the cleaned
            // date and TM gets that date, a space and the time text.
            if (dateTimeDt.Value == null)
            {
                dr["Dt"] = System.DBNull.Value;
                dr["TM"] = dateTimeTM.Text;
            }
            else
            {
            string cleanDate;
                cleanDate = Common.Utility.CleanDate(dateTimeDt.Value.ToString());

                dr["Dt"] = cleanDate;
                dr["TM"] = cleanDate + " " + dateTimeTM.Text;
            }
            dr["VcTypeId"] = entityID;
            dr["VcTypeSubId"] = cmbVcTypeSubId.Value;
            dr["AcheadId"] = cmbAcheadId.Value;
            dr["AcsubId"] = subAcno1.subAcnoValue;
            dr["Pfix"] = txtPfix.Text;
            // Any text that isNumber rejects is saved as Vcno 0; for example, "12" is stored as
            // 12.
            dr["Vcno"] = Common.Utility.isNumber(txtVcno.Text) ? int.Parse(txtVcno.Text) : 0;
            dr["Sfix"] = txtSfix.Text;
            dr["AcmastId"] = acList1.aclistValue;
            dr["SecId"] = cmbSecID.Value;
            dr["RefNo"] = txtRefNo.Text;
            dr["Mid"] = mid;
            DataRow drAdd = cNDNoteDS.Tables["ConsABillAdd"].Rows[0];
            drAdd["Name"] = this.txtName.Text;
            drAdd["Remark"] = this.txtRemarks.Text;
            // Commits pending binding edits before the grid is unbound. On every path that does
            // not return early, setUltraGrid rebinds the grid later.
            BindingContext[cNDNoteDS].EndCurrentEdit();
            gridConsRef_F.DataSource = null;
            bool postOk = false;
            if (plValidate())
            {
                // Runs only after plValidate has passed and pruned blank lines: header values are
                // pushed into the lines, and FillLink ties the child tables to ConsABillMId before
                // posting.
                setData();

                ErrorData errorData = new ErrorData();
                try
                {
                    BusinessRules.BusinessHelper.FillLink(cNDNoteDS, "ConsABillM", "ConsABillMId");
                    postOk = saveToBusiness(errorData);
                    if (!postOk)
                    {
                        // saveToBusiness leaves the columns read-only, so every failure path makes
                        // them writable again.
                        dataColMakeReadonly(false);
                        if (errorData != null && errorData.Tables[0].Rows.Count > 0)
                        {
                            bool allErrors = true;
                            txtErrorDatas.Visible = true;
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                // Only ValidationError rows are listed, numbered by their 0-based
                                // position among all error rows. For example, if only the second
                                // row is a validation error, it appears as "1. msg".
                                if (int.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) == (int)ResponseType.ValidationError)
                                    txtErrorDatas.Text = txtErrorDatas.Text + i + ". " + errorData.Tables[0].Rows[i]["ErrorMsg"] + "\r\n";
                            }
                            // allErrors stays true only when every row is an Override response.
                            // Only then is the override dialog offered.
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) != (int)ResponseType.Override)
                                {
                                    allErrors = false;
                                    break;
                                }
                            }
                            if (allErrors)
                            {
                                ErrorList errorList = new ErrorList(errorData, cNDNoteDS);
                                DialogResult res = errorList.ShowDialog();
                                // OK retries the same save with the same errorData. Ignore posts
                                // the record for approval, starts a new entry and leaves without
                                // reloading.
                                if (res == DialogResult.OK)
                                    postOk = saveToBusiness(errorData);
                                if (res == DialogResult.Ignore)
                                {
                                    Consign.CNDNote cNDNote = new Consign.CNDNote();
                                    cNDNote.postAnyWay(cNDNoteDS, entry);
                                    WinUIHelper.msgbox("Record has transferred for Approval");
                                    add();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A failure with no error rows shows only a generic message.
                            txtErrorDatas.Visible = true;
                            this.txtErrorDatas.Text = "Updation Failed";
                        }
                    }
                    if (postOk)
                    {

                        setUltraGrid();
                        refreshAfterSave();

                        dataColMakeReadonly(false);

                        // Remembers the saved id, type and section, shows the bill number in the
                        // title, then reloads the saved record through view.
                        displayID = cNDNoteDS.Tables["ConsABillM"].Rows[0]["ConsABillMId"].ToString();
                        objOldVcTypeSubId = cNDNoteDS.Tables["ConsABillM"].Rows[0]["VcTypeSubId"];
                        objOldSecId = cNDNoteDS.Tables["ConsABillM"].Rows[0]["SecId"];
                        this.Text = "D-Bill Entry [Last entered No is: " + cNDNoteDS.Tables["ConsABillM"].Rows[0]["BillNo"].ToString() + "]";
                        this.view();
                    }
                }
                catch (Common.DALException dalEx)
                {
                    dataColMakeReadonly(false);
                    WinUIHelper.showDalException(dalEx);
                    txtErrorDatas.Visible = true;
                    txtErrorDatas.Text = dalEx.Message;

                }
                catch (Exception ex)
                {
                    dataColMakeReadonly(false);
                    txtErrorDatas.Text = ex.Message;
                    txtErrorDatas.Visible = true;
                    WinUIHelper.showException(ex);
                }
            }
            // Covers a failed validation, a failed post or an exception, so the grid unbound above
            // is always rebound.
            if (!postOk)
                setUltraGrid();
        }
        /// <summary>
        /// PostInBackOffice and Normal insert in New mode and update in Modify mode; any other
        /// entry mode returns false. SaveInTempOnly posts to the temp table named by
        /// baseTempFactTblName. Any other save mode returns false. The columns are left read-only
        /// for the caller to reset.
        /// </summary>
        private bool saveToBusiness(ErrorData errorData)
        {
            bool isOk = false;
            dataColMakeReadonly(true);
            Consign.CNDNote cNDNote = new Consign.CNDNote();
            if (saveMode == SaveModeEnum.PostInBackOffice || saveMode == SaveModeEnum.Normal)
            {
                switch (entry)
                {
                    case EntryEnum.New:
                        isOk = cNDNote.insert(cNDNoteDS, errorData);
                        break;
                    case EntryEnum.Modify:
                        isOk = cNDNote.update(cNDNoteDS, errorData);
                        break;
                }
            }
            else if (saveMode == SaveModeEnum.SaveInTempOnly)
            {
                BusinessRules.BusinessHelper bHelper = new BusinessRules.BusinessHelper();
                isOk = bHelper.postEntryMode(cNDNoteDS, baseTempFactTblName, entry);
            }
            return isOk;
        }

        protected override void print()
        {
            // Printing works only in View mode, on a saved record.
            if (entry == EntryEnum.View)
            {
                printDNote();
            }
        }
        protected override void find()
        {
            base.find();

        }
        protected override void refresh()
        {
            // Takes the id from the loaded header so the base refresh reloads the record currently
            // shown.
            displayID = cNDNoteDS.Tables["ConsABillM"].Rows[0]["ConsABillMId"].ToString();
            base.refresh();
        }
        protected override void refreshAfterSave()
        {
            base.refreshAfterSave();
        }
        protected override void reset()
        {
            // While base.reset runs, focus entering the type combo does not trigger validation of
            // the control being left. The setting is restored afterwards.
            cmbVcTypeSubId.CausesValidation = false;
            base.reset();
            cmbVcTypeSubId.CausesValidation = true;
        }
        protected override void back()
        {
            base.back();
        }
        protected override void export()
        {
            base.export();
            // Calls the base print directly, bypassing this form's View-only check.
            base.print();
        }
        protected override void readXml()
        {
        }
        protected override void authenticate()
        {
            // Makes the two columns read-only around the base call, as delete does, and writable
            // again afterwards.
            dataColMakeReadonly(true);
            base.authenticate();
            dataColMakeReadonly(false);
        }
        protected override void unlock()
        {
            dataColMakeReadonly(true);
            base.unlock();
            dataColMakeReadonly(false);
        }
        protected override void cancel()
        {
            dataColMakeReadonly(true);
            base.cancel();
            dataColMakeReadonly(false);
        }
        #region Utility Methods
        /// <summary>
        /// Checks run in order. The first failure shows a message, focuses the offending control
        /// and returns false.
        /// </summary>
        private bool plValidate()
        {
            if (dateTimeDt.Value == null)
            {
                WinUIHelper.msgbox("Enter Date");
                dateTimeDt.Focus();
                return false;
            }
            if (cmbVcTypeSubId.Value == null)
            {
                WinUIHelper.msgbox("Select Transaction Type");
                cmbVcTypeSubId.Focus();
                return false;
            }
            if (cmbSecID.Value == null)
            {
                WinUIHelper.msgbox("Select Section");
                cmbSecID.Focus();
                return false;
            }
            if (acList1.aclistValue == null || (acList1.aclistValue).ToString() == string.Empty)
            {
                WinUIHelper.msgbox("Select GL.A/c");
                acList1.Controls[0].Focus();
                return false;
            }
            // A sub-account is required only when the GL account has hassubac or linksub set to 1.
            // An empty control account is asked for first; otherwise the check always fails,
            // enabling the sub-account editor for input.
            if ((subAcno1.subAcnoValue == null) || (subAcno1.subAcnoValue).ToString() == string.Empty)
            {
                BusinessRules.Account ac = new BusinessRules.Account();
                Common.Model.Account acModel = ac.getAcProperties((acList1.aclistValue).ToString());
                if (acModel.hassubac == 1 || acModel.linksub == 1)
                {
                    if (cmbAcheadId.Value==null)
                    {
                        WinUIHelper.msgbox("Select " + this.labelCtrlAc.Text);
                        cmbAcheadId.Focus();
                        return false;
                    }
                    WinUIHelper.msgbox("Enter Or Select A/c.Number");
                    subAcno1.Enabled = true;
                    subAcno1.Controls[0].Enabled = true;
                    subAcno1.Controls[0].Focus();
                    return false;
                }
            }
            // Removes a line when both Qty and TQty are null or zero, or when it has no item. For
            // example, Qty 0 with TQty 5 is kept, while Qty 3 with no ConsItemId is removed.
            // Validation still passes if every line is removed.
            System.Data.DataRow[] blankRows = cNDNoteDS.Tables["ConsRef_F"].Select("( (Qty IS NULL OR Qty = 0) AND (TQty IS NULL OR TQty =0) ) OR (ConsItemId IS NULL OR ConsItemId ='')");
            if (blankRows.Length > 0)
            {
                TableHelper.deleteRows(blankRows);
            }
            return true;
        }
        /// <summary>
        /// Toggles ItName in ConsRef_F and ABillDt in ConsABills together; callers set true before
        /// a business call and false after it.
        /// </summary>
        private void dataColMakeReadonly(bool isReadOnly)
        {
            cNDNoteDS.Tables["ConsRef_F"].Columns["ItName"].ReadOnly = isReadOnly;
            cNDNoteDS.Tables["ConsABills"].Columns["ABillDt"].ReadOnly = isReadOnly;
        }

        private void setData()
        {
            ConsignUIHelper consignuiHelper = new ConsignUIHelper();
            // Hands every grid line, the header row and the address row to the helper, which sets
            // the lines' values from the header.
            consignuiHelper.setDataToConsRef_FFromUI(cNDNoteDS.Tables["ConsRef_F"], cNDNoteDS.Tables["ConsABillM"].Rows[0],cNDNoteDS.Tables["ConsABillAdd"].Rows[0]);
        }

              
        private void acList1_TextChanged(object sender, EventArgs e)
        {
            // Only in New and Modify mode, any edit to the GL account clears the sub-account, so
            // one picked under a previous account cannot stay.
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
                subAcno1.subAcnoValue = null;
        }

        private void acList1_Validated(object sender, EventArgs e)
        {
            validateAcmastId();
        }

        /// <summary>
        /// Handles three cases. An empty account hides and clears the account controls. With
        /// hassubac, the control account is forced to the GL account itself and locked. With
        /// linksub, it stays selectable. Otherwise the sub-account controls are hidden and cleared,
        /// and the name is enabled for direct entry. hassubac wins when both flags are 1.
        /// </summary>
        private void validateAcmastId()
        {
            if ((acList1.aclistValue == null) || (acList1.aclistValue == System.DBNull.Value) || (acList1.aclistValue).ToString() == string.Empty)
            {
                labelCtrlAc.Visible = false;
                labelAcno.Visible = false;
                subAcno1.Visible = false;
                subAcno1.Controls[0].Visible = false;
                cmbAcheadId.Visible = false;
                cmbAcheadId.Value = null;
                subAcno1.searchedValue = string.Empty;
                return;
            }

            BusinessRules.Account ac = new BusinessRules.Account();
            Common.Model.Account acModel = ac.getAcProperties((acList1.aclistValue).ToString());

            if (acModel.hassubac == 1)
            {
                if (entry == EntryEnum.New || entry == EntryEnum.Modify)
                {
                    cmbAcheadId.Value = acList1.aclistValue;
                    cmbAcheadId.Enabled = false;
                    subAcno1.Enabled = true;
                    subAcno1.Controls[0].Enabled = true;
                }
                cmbAcheadId.Visible = true;
                labelCtrlAc.Visible = true;

                subAcno1.Visible = true;
                labelAcno.Visible = true;
                subAcno1.Controls[0].Visible = true;
                subAcno1.Controls[0].Focus();
                setAddressControl(false);
            }
            else if (acModel.linksub == 1)
            {
                if (entry == EntryEnum.New || entry == EntryEnum.Modify)
                {               
                    cmbAcheadId.Enabled = true;
                    subAcno1.Enabled = true;
                    subAcno1.Controls[0].Enabled = true;
                }
                cmbAcheadId.Visible = true;
                labelCtrlAc.Visible = true;
                subAcno1.Visible = true;
                labelAcno.Visible = true;
                subAcno1.Controls[0].Visible = true;
               setAddressControl(false);
            }
            else
            {
                cmbAcheadId.Visible = false;
                labelCtrlAc.Visible = false;
                subAcno1.Visible = false;
                labelAcno.Visible = false;
                cmbAcheadId.Enabled = false;
                cmbAcheadId.Value = null;
                subAcno1.Enabled = false;
                subAcno1.Controls[0].Enabled = false;
                subAcno1.searchedValue = string.Empty;
                setAddressControl(true);
                txtName.Focus();
            }
        }

        private void setAddressControl(bool isEnable)
        {
            // Only the name box is toggled; the remarks box stays as it is.
            txtName.Enabled = isEnable;            
        }

        private void subAcno1_Enter(object sender, EventArgs e)
        {
            // Gives the sub-account control its search context; null values become empty strings.
            subAcno1.searchPfix = cmbAcheadId.Value==null ? string.Empty : cmbAcheadId.Value.ToString();
            subAcno1.linkAcMastID = acList1.aclistValue==null ? string.Empty : acList1.aclistValue.ToString();
        }

        private void subAcno1_Validated(object sender, EventArgs e)
        {
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
            {
                if (subAcno1.searchedValue != null && subAcno1.searchedValue != string.Empty)
                {
                    // Checks run only when the searched value has changed. A closed account is
                    // rejected unless allowClosedAc is nonzero, and the closed check comes before
                    // the disabled check. A rejected account is cleared, so the following
                    // fillAddress blanks the name too.
                    if (!subAcno1.searchedValue.Equals(subAcno1.oldSearchedValue))
                    {
                        bool isOk = true;
                        BusinessRules.SubAccount subAc = new BusinessRules.SubAccount();
                        if (subAc.isClosed(subAcno1.searchedValue) == 1 && subAcno1.allowClosedAc == 0)
                        {
                            WinUIHelper.msgbox("This A/c. has closed,Transaction restricted");
                            isOk = false;
                        }
                        else if (subAc.isDisabled(subAcno1.searchedValue) == 1)
                        {
                            WinUIHelper.msgbox("This is InActive Account,Transaction restricted");
                            isOk = false;
                        }
                        if (!isOk)
                        {
                            subAcno1.Controls[0].Text = string.Empty;
                            subAcno1.searchedValue = string.Empty;
                            subAcno1.searchedDisplay = string.Empty;
                        }
                    }

                    fillAddress();
                }
            }
        }

        private void subAcno1_TextChanged(object sender, EventArgs e)
        {
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
                fillAddress();
        }

        private void fillAddress()
        {
            // Takes the name from the selected sub-account, or clears it when none is selected.
            if (subAcno1.searchedValue != null && subAcno1.searchedValue != string.Empty)
            {
                BusinessRules.SubAccount subAc = new BusinessRules.SubAccount();
                Common.Model.SubAc subAcModel = subAc.getSubAcCommonAcProperties(subAcno1.searchedValue);
                txtName.Text = subAcModel.name;                
            }
            else
            {                
                txtName.Text = string.Empty;                
            }
        }
        #endregion Utility Functions

        private void cmbAcheadId_ValueChanged(object sender, EventArgs e)
        {
            // A new control account invalidates the chosen sub-account, so it is cleared in New
            // and Modify mode.
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
                subAcno1.subAcnoValue = null;
        }

        private void cmbVcTypeSubId_Enter(object sender, EventArgs e)
        {
            if (entry == EntryEnum.New)
                System.Windows.Forms.SendKeys.Send("%{Down}");
        }

        private void cmbVcTypeSubId_ValueChanged(object sender, EventArgs e)
        {
            if (cmbVcTypeSubId.Value == null)
            {
                // A cleared combo resets the type settings to an empty instance and skips the
                // refresh calls.
                cnBillTypeAct = new Consign.Model.CNBillTypeAct();
                return;
            }
            Consign.CNBillSet cn = new Consign.CNBillSet();
            cnBillTypeAct = cn.getcnBillTypeProperties(cmbVcTypeSubId.Value.ToString());
            // These run only after cnBillTypeAct has been replaced with the selected type's
            // properties.
            fillPartyAc();
            checkNumberFeature();
            setControlsAsPerTranSubType();
        }

    }
}
