/*
 * Edits one consignment item group record held in a single ConsItem row of cNItemDS. Load resolves
 * mid for an existing record, hands the dataset and table name to BaseForm, and fills the
 * parent-group combo. view and add load or create row 0, and setControls copies it into the
 * editors. save copies the editors back into row 0, validates, and posts through saveToBusiness,
 * with handling for error rows, override approval and concurrency conflicts. The Kannada name box
 * switches the input language while it has focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Consign;
using Consign.DS;
using WindowsControlLibraryInfragistic;
using WinUI;
using WinUI.Base_Forms;

namespace ConsignUI
{
    public partial class CNItemGroupDetail : BaseForm
    {
        /// <summary>
        /// setFontName runs after InitializeComponent so the language font replaces the Microsoft
        /// Sans Serif font the designer gives txtItNameK.
        /// </summary>
        public CNItemGroupDetail()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            setFontName();
        }

        /// <summary>
        /// Working dataset shared by view, fill, setControls, add, save and refresh; every one of
        /// them reads or writes Rows[0] of its ConsItem table.
        /// </summary>
        CNItemDS cNItemDS = new CNItemDS();

        private void CNItemGroupDetail_Load(object sender, EventArgs e)
        {
            // mid is looked up only when displayID is non-empty; it is read from the first row of
            // the first table returned for that ID and later written into the row on save.
            if (!string.IsNullOrEmpty(displayID))
            {
                CNItemGroup entCNItemGroupProperty = new CNItemGroup();
                DataSet dsCNItemGroupProperty = entCNItemGroupProperty.getEntityProperty(displayID);
                this.mid = dsCNItemGroupProperty.Tables[0].Rows[0]["mid"].ToString();
            }

            // Tells BaseForm which dataset, fact table and key column this form edits;
            // saveToBusiness later passes baseTempFactTblName to postEntryMode.
            this.baseTempDS = this.cNItemDS;
            this.baseTempFactTblName = cNItemDS.ConsItem.TableName;
            base.baseTempFactTblFieldName = cNItemDS.ConsItem.ConsItemIdColumn.Caption;

            buildCombo();
            bindControls();
            showActive();

        }


        /// <summary>
        /// Opens the shared CNCommonList as an MDI child of mainForm and gives it this form's full
        /// type name as a string, so the list is tied to this detail form.
        /// </summary>
        public static void loadlist(Form mainForm, string menuID, string menuEntityID)
        {
            CNCommonList listForm = new CNCommonList();
            listForm.MdiParent = mainForm;
            listForm.mid = menuID;
            listForm.entityID = menuEntityID;
      listForm.strDetailFormname = "ConsignUI.CNItemGroupDetail"; 
            listForm.Text = "Consignment Item Group Name List";
            listForm.showPermitted();
        }

        /// <summary>
        /// Same setup as loadlist, but returns the list so the caller can attach a child form to
        /// it.
        /// </summary>
        private CNCommonList loadFindList(Form mainForm, string menuID, string menuEntityID)
        {
            CNCommonList listForm = new CNCommonList();
            listForm.MdiParent = mainForm;
            listForm.mid = menuID;
            listForm.entityID = menuEntityID;
      listForm.strDetailFormname = "ConsignUI.CNItemGroupDetail";
            listForm.Text = "Consignment Item Group Name List";
            listForm.showPermitted();
            return listForm;
        }

        private void loadlistFromchild(Form mainForm, BaseForm childform)
        {
            CNCommonList listForm = loadFindList(mainForm, childform.mid, childform.entityID);
            // Links the list back to this open detail form.
            listForm.childForm = childform;
        }

        public override void showActive()
        {
            base.showActive();
        }

        protected override void view()
        {
            base.view();

            // Clears the dataset first so no rows from the previously shown record remain.
            this.cNItemDS.Clear();
            // Should check if the data is in modifiedDS ....if it is in modifiedDS, fill the detail form control by modifiedDS 
            if (action == ActionEnum.VIEW)
            {
                // In VIEW action the row comes from modifiedDS rather than the database, and
                // baseTempDS is pointed at cNItemDS again after the copy.
                Utility.dumpDSToDS(modifiedDS, cNItemDS);
                this.baseTempDS = this.cNItemDS;
            }

            else
            {

                BusinessRules.BusinessHelper.SetPrimaryId(this.cNItemDS);
                this.fill();
            }

            // setControls reads Rows[0], so either branch above must leave at least one ConsItem
            // row.
            this.setControls();


            base.refreshcheckingCtrls();


        }

        /// <summary>
        /// Fills cNItemDS in place by displayID and returns null; callers use cNItemDS, not the
        /// return value.
        /// </summary>
        public override DataSet fill()
        {
            base.fill();
            CNItem entCNItem = new CNItem();
            entCNItem.fillByID(this.cNItemDS, displayID);
            return null;
        }

        protected override void setControls()
        {
            base.setControls();
            DataRow dr = cNItemDS.Tables[cNItemDS.ConsItem.TableName].Rows[0];
            this.txtItName.Text = dr[cNItemDS.ConsItem.ItNameColumn.Caption].ToString();
            this.txtItNameK.Text = dr[cNItemDS.ConsItem.ItNameKColumn.Caption].ToString();
            this.cmbItParentId.Value = dr[cNItemDS.ConsItem.ItParentIdColumn.Caption];

            switch (entry)
            {
                case EntryEnum.ADD:

                    // A new record always starts with the parent set to "#ROOT", whatever the
                    // blank row held.
                    this.cmbItParentId.Value = "#ROOT";

                    break;
                case EntryEnum.VIEW:

                    break;

            }
        }

        protected override void buildCombo()
        {
            base.buildCombo();

            // ValueMember is ItMastId, so the ItParentId saved from the combo is the ItMastId of
            // the chosen group while ItName is shown.
            this.cmbItParentId.ValueMember = "ItMastId";
            this.cmbItParentId.DisplayMember = "ItName";


            CNItemGroup cnItemGroup = new CNItemGroup();
            this.cmbItParentId.DataSource = cnItemGroup.getCNItemGroups();
        }

        protected override void bindControls()
        {
            base.bindControls();
        }

        protected override void add()
        {
            base.add();
            this.cNItemDS.Clear();
            BusinessRules.BusinessHelper.SetPrimaryId(this.cNItemDS);
            // Creates the blank ConsItem row with a fresh transaction number; setControls then
            // shows it and, in ADD entry, sets the parent to "#ROOT".
            BusinessRules.BusinessHelper.CreateBlank(this.cNItemDS, this.cNItemDS.ConsItem.TableName, BusinessRules.BusinessHelper.getTranNumber());
            setControls();
            this.txtItName.Focus();
        }

        protected override bool modify()
        {
            // When base.modify refuses, only a message is shown, and the method still returns
            // true.
            if (base.modify())
            {
                base.modifyRefresh();
                this.txtItName.Focus();
            }
            else
                WinUIHelper.msgbox("Modification Restricted");
            
            return true;
        }

        protected override bool delete()
        {
            // Deletion is always refused here.
            return false;
        }

      
        protected override void print()
        {
            base.print();
        }


        protected override void refresh()
        {
            // displayID is taken from the current row's ConsItemId before base.refresh so the
            // reload targets the record on screen.
            this.displayID = this.cNItemDS.ConsItem.Rows[0]["ConsItemId"].ToString();
            base.refresh();
        }

        protected override void find()
        {
            // The find list is created only once and reused while listForm is set.
            if (listForm == null)
                loadlistFromchild(this.MdiParent, this);

            base.find();
        }

        protected override void save()
        {

            base.save();
            DataRow row = cNItemDS.Tables[cNItemDS.ConsItem.TableName].Rows[0];
            // Editor values go into the row before validation, and EndCurrentEdit then commits any
            // pending binding edit on the dataset.
            row[cNItemDS.ConsItem.ItNameColumn.Caption] = this.txtItName.Text;
            row[cNItemDS.ConsItem.ItNameKColumn.Caption] = this.txtItNameK.Text;
            row[cNItemDS.ConsItem.ItParentIdColumn.Caption] = this.cmbItParentId.Value;
            row[cNItemDS.ConsItem.MidColumn.Caption] = this.mid;
            this.BindingContext[cNItemDS].EndCurrentEdit();
            if (plValidate())
            {
                #region save
                bool saved = false;
                ErrorData errorData = new ErrorData();

                try
                {
                    // FillLink runs before the first save attempt, using the ConsItemId column.
                    BusinessRules.BusinessHelper.FillLink(cNItemDS, cNItemDS.ConsItem.TableName, cNItemDS.ConsItem.ConsItemIdColumn.Caption);
                    saved = saveToBusiness(errorData);

                    if (!saved)
                    {
                        // An empty error table with a failed save falls to the generic "Updation
                        // Failed" text.
                        if (errorData != null && errorData.Tables[0].Rows.Count != 0)
                        {
                            bool continueSave = true;
                            this.txtErrorDatas.Visible = true;
                            // Appends each ValidationError message with its zero-based row index;
                            // for example, validation errors in rows 0 and 2 show as "0. msg" and
                            // "2. msg".
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i][errorData.ErrorData.ResponsetypeColumn.Caption].ToString()) == (int)ResponseType.ValidationError)
                                    //if  error
                                    this.txtErrorDatas.Text = this.txtErrorDatas.Text + i + ". " + errorData.Tables[0].Rows[i][errorData.ErrorData.ErrorMsgColumn.Caption] + "\r\n";
                            }

                            // continueSave stays true only if every error row is an Override; the
                            // first row of any other type stops the override dialog.
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i][errorData.ErrorData.ResponsetypeColumn.Caption].ToString()) != (int)ResponseType.Override)
                                {
                                    continueSave = false;
                                    break;
                                }
                            }

                            if (continueSave)
                            {
                                ErrorList errorList = new ErrorList(errorData, this.cNItemDS);
                                DialogResult result = errorList.ShowDialog();

                                // OK retries the save with the same errorData; Ignore posts the
                                // record for approval, starts a new blank entry and returns
                                // without the code below.
                                if (result == DialogResult.OK)
                                    saved = saveToBusiness(errorData);

                                if (result == DialogResult.Ignore)
                                {
                                    CNItemGroup itemGroup = new CNItemGroup();
                                    itemGroup.postAnyWay(this.cNItemDS, entry);
                                    WinUIHelper.msgbox("Record has transferred for Approval");
                                    add();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            this.txtErrorDatas.Visible = true;
                            this.txtErrorDatas.Text = "Updation Failed";
                        }


                    }
                    if (saved)
                    {
                        // After a successful save, displayID is taken from the saved row and view
                        // reloads it.
                        refreshAfterSave();
                        this.displayID = this.cNItemDS.ConsItem.Rows[0]["ConsItemId"].ToString();
 
                        view();
                    }

                }
                catch (DALException dalException)
                {
                    if (dalException.ErrorCode == DALException.DALExceptionCode.CONCURRENCY_VIOLATION)
                    {
                        // On a concurrency conflict, answering Yes refills empty tables, marks the
                        // dataset with UpdateDatasetOverwrite and calls save again, returning so
                        // this pass does no further work.
                        ConcurrencyLog log = new ConcurrencyLog();
                        if (log.ShowDialog() == DialogResult.Yes)
                        {
                            BusinessRules.BusinessHelper.createBlankForEmptyTables(this.cNItemDS);
                            this.cNItemDS.ExtendedProperties.Add("UpdateDatasetOverwrite", true);
                            this.save();
                            return;
                        }
                    }

                    else
                    {
                        WinUIHelper.showDalException(dalException);
                        this.txtErrorDatas.Visible = true;
                        this.txtErrorDatas.Text = dalException.Message;

                    }
                }
                catch (Exception exception)
                {
                    this.txtErrorDatas.Text = exception.Message;
                    this.txtErrorDatas.Visible = true;
                    WinUIHelper.showException(exception);

                }

                // After any failed attempt, blank rows are recreated for empty tables.
                if (!saved)
                    BusinessRules.BusinessHelper.createBlankForEmptyTables(this.cNItemDS);
                #endregion
            }

        }

        private bool saveToBusiness(ErrorData errorData)
        {
            bool saved = false;

            CNItemGroup cnItemGroup = new CNItemGroup();

            // NORMAL_MODE and WITHOUT_APPROVAL_M insert for ADD and update for MODIFY; any other
            // entry value leaves saved false.
            if (this.saveMode == SaveModeEnum.NORMAL_MODE || this.saveMode == SaveModeEnum.WITHOUT_APPROVAL_M)
            {
                switch (entry)
                {
                    case EntryEnum.ADD:
                        saved = cnItemGroup.insert(cNItemDS, errorData);
                        break;
                    case EntryEnum.MODIFY:
                        saved = cnItemGroup.update(cNItemDS, errorData);
                        break;
                }
            }
            else if (this.saveMode == SaveModeEnum.ENTRY_APPROVAL_M)
            {
                // ENTRY_APPROVAL_M posts through postEntryMode with the fact table name; a save
                // mode matching none of these branches returns false.
                BusinessRules.BusinessHelper business = new BusinessRules.BusinessHelper();
                saved = business.postEntryMode(this.cNItemDS, this.baseTempFactTblName, this.entry);
            }
            return saved;
        }

        protected override void reset()
        {
            base.reset();
        }

        protected override void back()
        {
            base.back();
        }

        protected override void refreshAfterSave()
        {
            base.refreshAfterSave();
        }

        protected override void readXml()
        {
            // Passes this form's dataset to the base XML reader.
            base.readXml(this.cNItemDS);
        }

        private bool plValidate()
        {
            // The prompts are built from the label text, for example "Enter Item Group Name" or
            // "Select Main Group".
            if (string.IsNullOrEmpty(this.txtItName.Text))
            {
                WinUIHelper.msgbox("Enter " + labelItName.Text);
                this.txtItName.Focus();
                return false;
            }
            
            // Only a null parent value is rejected here.
            if (this.cmbItParentId.Value == null)
            {
                WinUIHelper.msgbox("Select " + labelItParentId.Text);
                this.cmbItParentId.Focus();
                return false;
            }
            return true;
        }

        private void setFontName()
        {

            // The Kannada box uses the font named by LangHelper at 14 points, matching the size
            // set in the designer.
            String fontName = SmUtils.LangHelper.langFontName;
            txtItNameK.Font = new Font(fontName, 14, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        private void txtItNameK_Enter(object sender, EventArgs e)
        {
            // Switches the input language to Kannada while the Kannada name box has focus; the
            // Leave handler switches it back to English.
            SmUtils.LangHelper.langActivate((int)EnumSetLanguages.Kannada);
        }

        private void txtItNameK_Leave(object sender, EventArgs e)
        {
            SmUtils.LangHelper.langActivate((int)EnumSetLanguages.English);
        }

    }
}
