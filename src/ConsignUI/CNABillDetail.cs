/*
 * Runs the entry screen for one consignment A-Bill, whose data sits in a single CNABillDS: one
 * ConsABillM master row, one ConsABillAdd row, and the ConsRef_F and ConsRefM item rows. On load
 * the form resolves its entity and menu ids from displayID, styles the grid and fills the combos.
 * After that the base form drives add, view, modify, save and delete through the overrides here.
 * add and view fill the dataset and setControls copies its rows into the controls. save copies
 * control values back, runs plValidate (which also drops blank item lines) and passes the dataset
 * to Consign.CNABill to insert, update or post. Around those business calls the ItName column of
 * ConsRef_F is made read-only and then set back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Infragistics.Win.UltraWinGrid;
using WinUI;
using WinUI.Base_Forms;
using Consign.DS;
using Consign;
using BusinessRules;
using SmUtils;

namespace ConsignUI
{
    public partial class CNABillDetail : BaseForm
    {
        /// <summary>
        /// Every method reads and writes this one instance, and baseTempDS points at it. add and
        /// view call Clear on it rather than creating a new one, so the object given to baseTempDS
        /// and the grid binding stays the same.
        /// </summary>
        CNABillDS cNABillDS = new CNABillDS();


        public CNABillDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: entityID and mid must come from displayID before buildCombo runs,
        /// because buildCombo filters the transaction sub types by entityID. The column setup must
        /// also finish before the grid style and snapshot.
        /// </summary>
        private void CNABillDetail_Load(System.Object sender, System.EventArgs e)
        {
            createColumns();

            if (!String.IsNullOrEmpty(displayID))
            {
                Consign.CNABill cNABill = new Consign.CNABill();

                // Rows[0] assumes getentityproperty returns a row for displayID; an empty table
                // throws IndexOutOfRangeException here.
                DataSet ds1 = cNABill.getentityproperty(displayID);
                entityID = ds1.Tables[0].Rows[0]["VcTypeId"].ToString();
                mid = ds1.Tables[0].Rows[0]["mid"].ToString();
            }

            ConsignUIHelper ctrObj = new ConsignUIHelper();
            // The dataset's columns are prepared here, before baseTempDS is set and before any
            // fill, add or bind uses it.
            ctrObj.initializeNewABillColumns(cNABillDS);
            ctrObj.setConsignDetailGridStyle(gridConsRef_F);

            // These three values tell the base form which dataset, master table and key column it
            // works with. saveToBusiness also passes baseTempFactTblName to postEntryMode.
            baseTempDS = cNABillDS;
            baseTempFactTblName = "ConsABillM";
            baseTempFactTblFieldName = "ConsABillMId";

            // The snapshot is taken after setConsignDetailGridStyle, so it holds the styled column
            // set.
            objOldColumns = gridConsRef_F.DisplayLayout.Bands[0].Columns.All;

            buildCombo();
            bindControls();

            ConfigMast confObj = new ConfigMast();
            // Read once at load and cast to int; the value stays in narrationEngOrKan for the life
            // of the form.
            narrationEngOrKan = (int)confObj.getConfigNByID("#CMKNARATION");

            setFontName();

            // The handlers go on the first child control of acList1 and subAcno1, so they fire on
            // the inner editor's events, not on the composite control's.
            acList1.Controls[0].Validated += new System.EventHandler(acList1_Validated);
            acList1.Controls[0].TextChanged += new System.EventHandler(acList1_TextChanged);
            subAcno1.Controls[0].TextChanged += new System.EventHandler(subAcno1_TextChanged);
            // calcTotal and showActive run only after the combos are built and controls are bound,
            // so they see filled data sources.
            calcTotal();
            showActive();
            setUltraGridAdditionalStyle();

            dateTimeDt.Focus();

        }

        /// <summary>
        /// Opens the shared transaction list rather than this form. strDetailFormname is a full
        /// type name in a string, so renaming or moving this class means changing the string too.
        /// </summary>
        public static void loadlist(System.Windows.Forms.Form mainForm, string menuID, string menuEntityID)
        {
            CNTranCommonList cTranList = new CNTranCommonList();
            cTranList.mid = menuID;
            cTranList.entityID = menuEntityID;
            cTranList.strDetailFormname = "ConsignUI.CNABillDetail";
            cTranList.MdiParent = mainForm;
            cTranList.Text = "A-Bill Transaction List";
            cTranList.showPermitted();
        }

        public override void showActive()
        {
            base.showActive();
        }

        /// <summary>
        /// Fills every combo on the form. The sub-type list depends on entityID, so it is only
        /// correct when called after Load has set entityID.
        /// </summary>
        protected override void buildCombo()
        {
            base.buildCombo();

            Allmast allmastObj = new Allmast();
            cmbVcTypeSubId.ValueMember = "AllmastId";
            cmbVcTypeSubId.DisplayMember = "Name";
            cmbVcTypeSubId.DataSource = allmastObj.getBySecIdList(entityID);
            WinUIHelper.setComboColumns(cmbVcTypeSubId, "Pfix");
            // The Name column is widened to the combo's own width so the drop-down name column
            // spans the box.
            cmbVcTypeSubId.DisplayLayout.Bands[0].Columns["Name"].Width = cmbVcTypeSubId.Width;

            acList1.setAcListCombo("SHARE");

            BusinessRules.Account accountObj = new BusinessRules.Account();
            cmbAcheadId.ValueMember = "AcmastId";
            cmbAcheadId.DisplayMember = "Account";
            cmbAcheadId.DataSource = accountObj.getHasSubList();
            cmbAcheadId.DisplayLayout.Bands[0].Columns["account"].MinWidth = 150;
            cmbAcheadId.DisplayLayout.Bands[0].Columns["pfix"].MinWidth = 100;

            Loc locObj = new Loc();
            allSectionDs = locObj.getSections();
            // The sections are kept in allSectionDs; only the section combo and the current entry
            // mode are given to the reset helper.
            WinUIHelper.resetEntryLocationSectionComboData(null, cmbSecID, null, allSectionDs, entry);

            CNRack cnRackObj = new CNRack();
            cmbConsRackID.ValueMember = "ConsRackId";
            cmbConsRackID.DisplayMember = "Name";
            cmbConsRackID.DataSource = cnRackObj.getConsRacks();

            // One units DataSet backs both grid unit combos, so the two lists show the same rows.
            Inventory.UnitInv unitinvObj = new Inventory.UnitInv();
            DataSet unitDs = unitinvObj.getUnits();

            cmbGridUnitId.DisplayMember = "UnitName";
            cmbGridUnitId.ValueMember = "UnitId";
            cmbGridUnitId.DataSource = unitDs;

            cmbGridTUnitId.DisplayMember = "UnitName";
            cmbGridTUnitId.ValueMember = "UnitID";
            cmbGridTUnitId.DataSource = unitDs;
        }

        protected override void bindControls()
        {
            base.bindControls();
            // The grid binding is rebuilt here; save and delete also call setUltraGrid to rebind
            // after unbinding the grid.
            setUltraGrid();
        }

        /// <summary>
        /// Copies the master and additional rows into the controls, then adjusts for the entry
        /// mode. Both ConsABillM and ConsABillAdd must already hold a row at index 0, which add or
        /// view must ensure first.
        /// </summary>
        protected override void setControls()
        {
            base.setControls();

            //ABill Master
            DataRow aBillMDr = cNABillDS.Tables["ConsABillM"].Rows[0];

            // A DBNull date becomes null, so the picker shows empty rather than failing on DBNull.
            dateTimeDt.Value = (aBillMDr.IsNull("Dt") ? null : aBillMDr["Dt"]);

            if (!aBillMDr.IsNull("TM"))
            {
                // TM is stored as text; DateTime.Parse reads it with the current culture and
                // throws if the text is not a valid date.
                dateTimeTM.Value = DateTime.Parse(aBillMDr["TM"].ToString());
            }

            cmbVcTypeSubId.Value = aBillMDr["VcTypeSubId"];

            txtPfix.Text = aBillMDr["Pfix"].ToString();
            txtVcno.Text = aBillMDr["Vcno"].ToString();
            txtSfix.Text = aBillMDr["Sfix"].ToString();

            txtRefNo.Text = aBillMDr["RefNo"].ToString();
            cmbSecID.Value = aBillMDr["SecId"];
            acList1.aclistValue = aBillMDr["AcmastId"];
            cmbAcheadId.Value = aBillMDr["AcHeadId"];
            subAcno1.subAcnoValue = aBillMDr["AcSubId"];

            //ABill Additional 
            DataRow aBillAdd = cNABillDS.Tables["ConsABillAdd"].Rows[0];

            txtName.Text = aBillAdd["Name"].ToString();
            txtRemarks.Text = aBillAdd["Remark"].ToString();
            cmbConsRackID.Value = aBillAdd["ConsRackID"];


            // A New entry overrides the row's date and time with today and the entry time, and
            // disables the sub-account controls until a GL account enables them.
            switch (entry)
            {
                case Common.EntryEnum.New:

                    gridConsRef_F.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;

                    dateTimeDt.Value = Common.Settings.userInfo.today;
                    dateTimeTM.Value = BusinessHelper.getEntryDt();

                    subAcno1.Controls[0].Enabled = false;
                    cmbAcheadId.Enabled = false;

                    consItGNo1.refreshControl();


                    // objOldVcTypeSubId and objOldSecId are set only after a successful save. The
                    // first new bill therefore takes the first sub type in the list, and later
                    // ones reuse the last saved sub type.
                    if (objOldVcTypeSubId == null)
                    {
                        DataSet dsTranSubType = (DataSet)cmbVcTypeSubId.DataSource;
                        // If the list is empty the combo stays unset, and plValidate later stops
                        // the save with "Select Transaction Type".
                        if (dsTranSubType.Tables[0].Rows.Count != 0)
                        {

                            cmbVcTypeSubId.Value = dsTranSubType.Tables[0].Rows[0]["AllmastId"];

                        }
                    }
                    else
                    {
                        cmbVcTypeSubId.Value = objOldVcTypeSubId;
                    }

                    // The section falls back to the last saved one only when the row itself has no
                    // section.
                    if (cmbSecID.Value == null)
                    {
                        cmbSecID.Value = objOldSecId;
                    }

                    break;

                case Common.EntryEnum.View:

                    // In View, subAcno1's list is filled from the stored AcHeadId and AcSubId
                    // before the controls' visibility is decided.
                    subAcno1.fillCombo(aBillMDr["AcHeadId"].ToString(), aBillMDr["AcSubId"].ToString());

                    dateTimeDt.Focus();

                    // A bill saved without a control account head hides both the head combo and
                    // the sub-account control in View.
                    if (aBillMDr["AcHeadId"] == DBNull.Value || aBillMDr["AcHeadId"] == null)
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

        }

        /// <summary>
        /// With action Modify, the data comes from modifiedDS; otherwise a primary id is set and
        /// the record is loaded by displayID. setControls and the grid setup run only after the
        /// dataset holds the rows they read.
        /// </summary>
        protected override void view()
        {
            base.view();

            cNABillDS.Clear();

            if (action == Common.ActionEnum.Modify)
            {
                // cNABillDS was just cleared, so only the copied rows remain; baseTempDS is
                // pointed at it again afterwards.
                Common.Utility.dumpDSToDS(modifiedDS, cNABillDS);
                baseTempDS = cNABillDS;
            }
            else
            {
                BusinessHelper.SetPrimaryId(cNABillDS);
                fill();
            }

            setControls();
            base.refreshcheckingCtrls();
            setGridControls();
        }

        /// <summary>
        /// Loads the record for displayID into the shared dataset and returns that same instance.
        /// </summary>
        public override DataSet fill()
        {
            base.fill();

            Consign.CNABill cnABill = new Consign.CNABill();
            cnABill.fillByID(cNABillDS, displayID);

            return cNABillDS;
        }

        /// <summary>
        /// Starts a blank bill: the dataset is cleared, given a primary id, and a blank ConsABillM
        /// row is created with a new transaction number. setControls then applies the New defaults.
        /// </summary>
        protected override void add()
        {
            base.add();

            cNABillDS.Clear();

            BusinessHelper.SetPrimaryId(cNABillDS);
            BusinessRules.BusinessHelper.CreateBlank(cNABillDS, "ConsABillM", BusinessHelper.getTranNumber());

            setControls();

            dateTimeDt.Focus();

        }

        /// <summary>
        /// The extra steps run only when base.modify reports success. If a sub account is already
        /// set, the name box is locked because fillAddress supplies the name from that account.
        /// </summary>
        protected override bool modify()
        {
            if (base.modify() == true)
            {
                base.modifyRefresh();

                if (cNABillDS.Tables["ConsABillM"].Rows[0]["AcSubId"] != DBNull.Value)
                {
                    setAddressControl(false);
                }

                setControlsAsPerTranSubType();
                txtRefNo.Focus();
            }
            return true;
        }

        /// <summary>
        /// ItName is read-only during the business delete, and the grid is unbound first. Success
        /// closes the form. Failure lists each error numbered from 1; for two errors the message is
        /// "Cannot Delete", then "1. first", then "2. second", each on its own line. The grid is
        /// then rebound.
        /// </summary>
        protected override bool delete()
        {
            if (base.delete() == true)
            {
                dataColMakeReadonly(true);

                ErrorData errData = new ErrorData();
                gridConsRef_F.DataSource = null;

                Consign.CNABill cnABill = new Consign.CNABill();
                bool result = cnABill.delete(cNABillDS, errData);
                if (result)
                {
                    this.Close();
                }
                else
                {
                    string errmsg = "Cannot Delete" + "\r\n";
                    int count = 0;
                    foreach (DataRow dr in errData.Tables[0].Rows)
                    {
                        count = count + 1;
                        errmsg = errmsg + count.ToString() + ". " + dr["ErrorMsg"].ToString() + "\r\n";
                    }
                    WinUIHelper.msgbox(errmsg);
                    setUltraGrid();
                }

                dataColMakeReadonly(false);

            }
            return true;
        }

        /// <summary>
        /// Copies the controls into the master and additional rows, then validates and saves. On
        /// success the form rebinds, remembers the defaults and reloads through view; on failure it
        /// shows the errors.
        /// </summary>
        protected override void save()
        {
            // The item tooltip is hidden before saving so it does not stay over the form.
            txtAutoToolTip.Visible = false;
            base.save();

            DataRow aBillMDr = cNABillDS.Tables["ConsABillM"].Rows[0];

            // With no date, Dt is DBNull and TM holds only the time text. plValidate then rejects
            // the null date, so this row never reaches the business layer.
            if (dateTimeDt.Value == null)
            {
                aBillMDr["Dt"] = DBNull.Value;
                aBillMDr["TM"] = dateTimeTM.Text;
            }
            else
            {
                // TM joins the cleaned date and the time picker text with one space. setControls
                // later reads that combined text back with DateTime.Parse.
                string dtStr = Common.Utility.CleanDate(dateTimeDt.Value.ToString());
                aBillMDr["Dt"] = dtStr;
                aBillMDr["TM"] = dtStr + " " + dateTimeTM.Text;
            }


            aBillMDr["VcTypeId"] = entityID;
            aBillMDr["VcTypeSubId"] = cmbVcTypeSubId.Value;
            aBillMDr["AcheadId"] = cmbAcheadId.Value;
            aBillMDr["AcsubId"] = subAcno1.subAcnoValue;
            aBillMDr["Pfix"] = txtPfix.Text;
            // Text that isNumber accepts is parsed, so "15" stores 15; anything it rejects stores
            // 0.
            aBillMDr["Vcno"] = (Common.Utility.isNumber(txtVcno.Text) ? int.Parse(txtVcno.Text) : 0);
            aBillMDr["Sfix"] = txtSfix.Text;
            aBillMDr["AcmastId"] = acList1.aclistValue;
            aBillMDr["SecId"] = cmbSecID.Value;
            aBillMDr["RefNo"] = txtRefNo.Text;
            aBillMDr["Mid"] = base.mid;


            DataRow aBillAddDr = cNABillDS.Tables["ConsABillAdd"].Rows[0];
            aBillAddDr["Name"] = txtName.Text;
            aBillAddDr["Remark"] = txtRemarks.Text;
            aBillAddDr["ConsRackID"] = cmbConsRackID.Value;


            // EndCurrentEdit commits pending bound edits into the dataset. The grid is then
            // unbound and is rebound by setUltraGrid, either after a successful save or at the end
            // when the save fails.
            BindingContext[cNABillDS].EndCurrentEdit();
            gridConsRef_F.DataSource = null;

            bool bSaveSuccess = false;
            // plValidate also deletes blank item lines, so setData and the business layer see only
            // real lines.
            if (plValidate())
            {
                setData();

                ErrorData errorData = new ErrorData();
                try
                {
                    BusinessHelper.FillLink(cNABillDS, "ConsABillM", "ConsABillMId");

                    bSaveSuccess = saveToBusiness(errorData);

                    // After a failed save, ItName is made editable again first, because
                    // saveToBusiness left it read-only.
                    if (!bSaveSuccess)
                    {
                        dataColMakeReadonly(false);

                        if (errorData != null && errorData.Tables[0].Rows.Count != 0)
                        {
                            bool bShowFormErrDialog = true;
                            txtErrorDatas.Visible = true;

                            // Only ValidationError rows are appended to txtErrorDatas, numbered by
                            // their zero-based row index: rows 0 and 2 appear as "0. " and "2. ".
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) == (int)ResponseType.ValidationError)
                                {
                                    txtErrorDatas.Text = txtErrorDatas.Text
                                        + i + ". " + errorData.Tables[0].Rows[i]["ErrorMsg"].ToString() + "\r\n";
                                }
                            }

                            // The override dialog appears only when every error row is of type
                            // Override; a single row of any other type suppresses it.
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) != (int)ResponseType.Override)
                                {
                                    bShowFormErrDialog = false;
                                    break;
                                }
                            }
                            if (bShowFormErrDialog)
                            {
                                ErrorList errList = new ErrorList(errorData, cNABillDS);
                                // OK retries the save with the same errorData. Ignore sends the
                                // bill for approval through postAnyWay, starts a fresh blank entry
                                // and returns, skipping the steps after it.
                                DialogResult res = errList.ShowDialog();
                                if (res == DialogResult.OK)
                                {
                                    bSaveSuccess = saveToBusiness(errorData);
                                }
                                if (res == DialogResult.Ignore)
                                {
                                    Consign.CNABill cnABill = new Consign.CNABill();
                                    cnABill.postAnyWay(cNABillDS, entry);
                                    WinUIHelper.msgbox("Record has transferred for Approval");
                                    add();
                                    return;
                                }
                            }

                        }
                        else
                        {
                            // An empty error table still counts as a failure and shows a generic
                            // message.
                            txtErrorDatas.Visible = true;
                            txtErrorDatas.Text = "Updation Failed";
                        }
                    }

                    // On success, displayID points at the saved record, the sub type and section
                    // are kept as defaults for the next New entry, and the title shows the BillNo.
                    // view then reloads the record.
                    if (bSaveSuccess)
                    {
                        setUltraGrid();
                        refreshAfterSave();


                        dataColMakeReadonly(false);

                        displayID = cNABillDS.Tables["ConsABillM"].Rows[0]["ConsABillMId"].ToString();

                        objOldVcTypeSubId = cNABillDS.Tables["ConsABillM"].Rows[0]["VcTypeSubId"];
                        objOldSecId = cNABillDS.Tables["ConsABillM"].Rows[0]["SecId"];

                        this.Text = "A-Bill Entry [Last entered No is: " + cNABillDS.Tables["ConsABillM"].Rows[0]["BillNo"].ToString() + "]";

                        view();
                    }
                }
                catch (DALException dalEx)
                {
                    // Each catch makes ItName editable again, since saveToBusiness may have left
                    // it read-only before the exception.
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
            if (bSaveSuccess == false)
            {
                setUltraGrid();
            }
        }

        /// <summary>
        /// With save mode IgnoreDuplicate or Default, a New entry is inserted and a Modify entry is
        /// updated; any other entry mode returns false. Post mode goes through postEntryMode with
        /// the master table name. Any other save mode returns false. ItName is made read-only here
        /// and is not set back; the caller does that.
        /// </summary>
        private bool saveToBusiness(ErrorData errorData)
        {
            bool result = false;

            dataColMakeReadonly(true);

            Consign.CNABill cnABill = new Consign.CNABill();

            if (saveMode == SaveModeEnum.IgnoreDuplicate || saveMode == SaveModeEnum.Default)
            {
                switch (entry)
                {
                    case EntryEnum.New:
                        result = cnABill.insert(cNABillDS, errorData);
                        break;

                    case EntryEnum.Modify:
                        result = cnABill.update(cNABillDS, errorData);
                        break;
                }
            }
            else if (saveMode == SaveModeEnum.Post)
            {
                BusinessHelper bHelper = new BusinessHelper();
                result = bHelper.postEntryMode(cNABillDS, baseTempFactTblName, entry);
            }

            return result;
        }

        /// <summary>
        /// Printing happens only for a bill being viewed; in New or Modify mode nothing is printed.
        /// </summary>
        protected override void print()
        {
            if (entry == EntryEnum.View)
            {
                printABill();
            }
        }

        protected override void find()
        {
            base.find();
        }

        /// <summary>
        /// displayID is taken from the row on screen so the base refresh reloads the record
        /// actually shown, including one saved in this session.
        /// </summary>
        protected override void refresh()
        {
            displayID = cNABillDS.Tables["ConsABillM"].Rows[0]["ConsABillMId"].ToString();
            base.refresh();
        }

        protected override void refreshAfterSave()
        {
            base.refreshAfterSave();

        }

        /// <summary>
        /// Validation is switched off on the sub-type combo while the base reset clears it, then
        /// switched back on.
        /// </summary>
        protected override void reset()
        {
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
            // The base export runs first, then the base print.
            base.export();
            base.print();
        }

        protected override void readXml()
        {
        }

        /// <summary>
        /// Like unlock and cancel, this runs the base action with ItName read-only and then makes
        /// it editable again.
        /// </summary>
        protected override void authenticate()
        {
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

        /// <summary>
        /// The checks run in a fixed order; the first one that fails shows its message, focuses its
        /// control and returns false. Blank item lines are removed only when every check passes.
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

            // Once this check passes, aclistValue is non-empty, so the account lookup below can
            // use it.
            if (acList1.aclistValue == null || acList1.aclistValue.ToString() == string.Empty)
            {
                WinUIHelper.msgbox("Select GL.A/c");
                acList1.Controls[0].Focus();
                return false;
            }

            // With no sub account chosen, the save stops if the GL account has hassubac or linksub
            // equal to 1. The message asks for the head when none is chosen, and otherwise enables
            // the account-number box and asks for it.
            if (subAcno1.subAcnoValue == null || subAcno1.subAcnoValue.ToString() == string.Empty)
            {
                BusinessRules.Account aAccount = new BusinessRules.Account();
                Common.Model.Account account = aAccount.getAcProperties(acList1.aclistValue.ToString());
                if (account.hassubac == 1 || account.linksub == 1)
                {
                    if (cmbAcheadId.Value == null)
                    {
                        WinUIHelper.msgbox("Select " + labelCtrlAc.Text);
                        cmbAcheadId.Focus();
                        return false;
                    }
                    else
                    {
                        WinUIHelper.msgbox("Enter Or Select A/c.Number");
                        subAcno1.Enabled = true;
                        subAcno1.Controls[0].Enabled = true;
                        subAcno1.Controls[0].Focus();
                        return false;
                    }
                }
            }

            if (cmbConsRackID.Value == null)
            {
                WinUIHelper.msgbox("Select Godown Name");
                cmbConsRackID.Focus();
                return false;
            }


            // An item line is dropped when both Qty and TQty are null or zero, or when it has no
            // ConsItemId. Qty 0 with TQty 5 is kept; Qty 3 with an empty ConsItemId is dropped.
            DataRow[] blankRows = cNABillDS.Tables["ConsRef_F"].Select(
                "( (Qty IS NULL OR Qty = 0) " +
                "AND (TQty IS NULL OR TQty =0) ) OR (ConsItemId IS NULL OR ConsItemId ='')");

            if (blankRows.Length > 0)
            {
                TableHelper.deleteRows(blankRows);
            }

            // ConsRefM rows are dropped only for a missing or empty ConsItemId; quantities are not
            // checked there.
            blankRows = cNABillDS.Tables["ConsRefM"].Select("ConsItemId IS NULL OR ConsItemId =''");

            if (blankRows.Length > 0)
            {
                TableHelper.deleteRows(blankRows);
            }

            return true;
        }

        /// <summary>
        /// Only the ItName column of ConsRef_F is toggled; every other column keeps its own
        /// setting.
        /// </summary>
        private void dataColMakeReadonly(bool isReadOnly)
        {
            cNABillDS.Tables["ConsRef_F"].Columns["ItName"].ReadOnly = isReadOnly;
        }

        /// <summary>
        /// Passes the item table together with the master and additional rows to the helper, so
        /// item lines take values from the header. This is called only after plValidate.
        /// </summary>
        private void setData()
        {
            ConsignUIHelper ctrObj = new ConsignUIHelper();
            ctrObj.setDataToConsRef_FFromUI(cNABillDS.Tables["ConsRef_F"], 
                cNABillDS.Tables["ConsABillM"].Rows[0], cNABillDS.Tables["ConsABillAdd"].Rows[0]);
        }

        /// <summary>
        /// Clears the text and hides the tooltip box.
        /// </summary>
        private void hideAutoToolTipPanel(bool bTF)
        {
            txtAutoToolTip.Text = string.Empty;
            txtAutoToolTip.Visible = false;
        }

        /// <summary>
        /// The helper fills the text and the show flag through ref parameters, and the box then
        /// takes both.
        /// </summary>
        private void setAutoToolTipPanel(UltraGridCell myCell)
        {
            string s = string.Empty;
            bool b = false;

            ConsignUIHelper ctrObj = new ConsignUIHelper();
            ctrObj.getConsItToolTipText(myCell, ref s, ref b);

            txtAutoToolTip.Visible = b;
            txtAutoToolTip.Text = s;
        }

        //Change Events

        private void acList1_TextChanged(object sender, EventArgs e)
        {
            // Picking another GL account while editing clears the sub account; in View it is left
            // alone.
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
            {
                subAcno1.subAcnoValue = null;
            }
        }

        private void acList1_Validated(object sender, EventArgs e)
        {
            validateAcmastId();
        }

        /// <summary>
        /// Sets the account controls from the chosen GL account. With no account, everything is
        /// hidden and cleared. With hassubac, the head is fixed to the GL account itself and
        /// disabled, and the sub-account box is enabled. With linksub, the head is editable. With
        /// neither, the controls are hidden and cleared, and the name box is enabled and focused.
        /// hassubac is tested first, so an account with both flags takes that branch. Enabling
        /// happens only in New or Modify, but the visibility changes apply in View too.
        /// </summary>
        private void validateAcmastId()
        {
            if (acList1.aclistValue == null || acList1.aclistValue == DBNull.Value || acList1.aclistValue.ToString() == string.Empty)
            {
                labelCtrlAc.Visible = false;
                labelAcno.Visible = false;
                subAcno1.Visible = false;
                subAcno1.Controls[0].Visible = false;
                cmbAcheadId.Visible = false;

                cmbAcheadId.Value = null;
                subAcno1.searchedValue = string.Empty;
            }
            else
            {
                Account aAccount = new Account();
                Common.Model.Account account = aAccount.getAcProperties(acList1.aclistValue.ToString());

                if (account.hassubac == 1)
                {
                    if (entry == EntryEnum.New || entry == EntryEnum.Modify)
                    {
                        // Setting the head here fires cmbAcheadId_ValueChanged, which also clears
                        // the sub account.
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
                else
                {
                    if (account.linksub == 1)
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

            }

            
        }

        /// <summary>
        /// The name box is editable only when no sub account supplies the name.
        /// </summary>
        private void setAddressControl(bool isEnable)
        {
            txtName.Enabled = isEnable;
        }

        /// <summary>
        /// Before the user searches, the search filters are set from the current head and GL
        /// account; a null value becomes an empty string.
        /// </summary>
        private void subAcno1_Enter(object sender, EventArgs e)
        {
            subAcno1.searchPfix = cmbAcheadId.Value == null ? string.Empty : cmbAcheadId.Value.ToString();
            subAcno1.linkAcMastID = acList1.aclistValue == null ? string.Empty : acList1.aclistValue.ToString();
        }

        /// <summary>
        /// While editing, a newly chosen sub account is checked. A closed account is refused unless
        /// allowClosedAc is nonzero, and a disabled account is always refused. A closed account
        /// that is allowed still goes on to the disabled check. A refused account is cleared.
        /// fillAddress runs even when the value is unchanged.
        /// </summary>
        private void subAcno1_Validated(object sender, EventArgs e)
        {
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
            {
                if (subAcno1.searchedValue != null && subAcno1.searchedValue != string.Empty)
                {
                    if (subAcno1.searchedValue.Equals(subAcno1.oldSearchedValue) == false)
                    {
                        bool isOk = true;

                        BusinessRules.SubAccount subAcObj = new BusinessRules.SubAccount();

                        if (subAcObj.isClosed(subAcno1.searchedValue) == 1 && subAcno1.allowClosedAc == 0)
                        {
                            WinUIHelper.msgbox("This A/c. has closed,Transaction restricted");
                            isOk = false;
                        }
                        else if (subAcObj.isDisabled(subAcno1.searchedValue) == 1)
                        {
                            WinUIHelper.msgbox("This is InActive Account,Transaction restricted");
                            isOk = false;
                        }

                        if (isOk == false)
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
            {
                fillAddress();
            }
        }

        /// <summary>
        /// The name box follows the chosen sub account: its name when one is searched, and empty
        /// text when none is.
        /// </summary>
        private void fillAddress()
        {
            if (subAcno1.searchedValue != null && subAcno1.searchedValue != string.Empty)
            {
                BusinessRules.SubAccount aSubAc = new BusinessRules.SubAccount();

                Common.Model.SubAc aSubAcInst = aSubAc.getSubAcCommonAcProperties(subAcno1.searchedValue);

                txtName.Text = aSubAcInst.name;
            }
            else
            {
                txtName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Changing the head while editing clears the sub account. validateAcmastId sets this combo
        /// itself, so picking a hassubac GL account also clears subAcno1 here.
        /// </summary>
        private void cmbAcheadId_ValueChanged(object sender, EventArgs e)
        {
            if (entry == EntryEnum.New || entry == EntryEnum.Modify)
            {
                subAcno1.subAcnoValue = null;
            }
        }

        /// <summary>
        /// SendKeys "%{Down}" sends Alt+Down, which opens the drop-down as soon as the combo gets
        /// focus; this happens only on a New entry.
        /// </summary>
        private void cmbVcTypeSubId_Enter(object sender, EventArgs e)
        {
            if (entry == EntryEnum.New)
            {
                System.Windows.Forms.SendKeys.Send("%{Down}");
            }
        }

        /// <summary>
        /// A null sub type resets cnBillTypeAct to a new default object. Otherwise the bill-type
        /// properties are loaded first, because fillPartyAc, checkNumberFeature and
        /// setControlsAsPerTranSubType run after it in that order. setControls setting the Value
        /// also triggers this handler.
        /// </summary>
        private void cmbVcTypeSubId_ValueChanged(object sender, EventArgs e)
        {
            if (cmbVcTypeSubId.Value == null)
            {
                cnBillTypeAct = new Consign.Model.CNBillTypeAct();
            }
            else
            {
                Consign.CNBillSet cnBillTypeObj = new Consign.CNBillSet();
                cnBillTypeAct = cnBillTypeObj.getcnBillTypeProperties(cmbVcTypeSubId.Value.ToString());

                fillPartyAc();

                checkNumberFeature();
                setControlsAsPerTranSubType();

            }
        }

    }
}
