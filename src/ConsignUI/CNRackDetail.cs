/*
 * A Windows Forms detail screen for a single rack record, captioned "Godown Master", whose only
 * editable value is an upper-cased name held in a CNRackDS dataset. On load it resolves mid from
 * displayID and registers the dataset, the "ConsRack" table and its "ConsRackId" key with the base
 * form. The overridden hooks view, fill, setControls, add, save and refresh all read or write the
 * first row of the ConsRack table. Save copies the name into that row, validates it, and writes
 * through saveToBusiness. Failures go to the error text box, an error-list dialog or a concurrency
 * retry. loadlist and loadlistFromchild open the shared list form and point it at this form's type
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinUI.Base_Forms;
using BusinessRules;
using Common;
using WinUI;
using Consign;
using Consign.DS;

namespace ConsignUI 
{
    /// <summary>
    /// Summary description for CNRackDetail.
    /// </summary>
    public class CNRackDetail : BaseForm 
    {
        #region Constructor

        /// <summary>
        /// Working dataset shared by every override; the code reads Rows[0] of its "ConsRack" table
        /// without checking, so that table must hold a row before setControls, save or refresh run.
        /// </summary>
        private CNRackDS cNRackDS = new CNRackDS();
        
        public CNRackDetail()
        {
            InitializeComponent();
        }
        
        #endregion

        #region windows code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;
        private WindowsControlLibraryInfragistic.UCTextEditor txtName;
        private System.Windows.Forms.Label label1;
 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).BeginInit();
            this.ucGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifiedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSaveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.SuspendLayout();
            // 
            // txtErrorDatas
            // 
            this.txtErrorDatas.Location = new System.Drawing.Point(0, 95);
            this.txtErrorDatas.Size = new System.Drawing.Size(343, 48);
            this.txtErrorDatas.TabIndex = 3;
            // 
            // _BaseForm_Toolbars_Dock_Area_Left
            // 
            this._BaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._BaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 157);
            // 
            // _BaseForm_Toolbars_Dock_Area_Right
            // 
            this._BaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(346, 27);
            this._BaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 157);
            // 
            // _BaseForm_Toolbars_Dock_Area_Top
            // 
            this._BaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(346, 27);
            // 
            // _BaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._BaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 184);
            this._BaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(346, 0);
            // 
            // detailFormToolBar
            // 
            this.detailFormToolBar.MenuSettings.ForceSerialization = true;
            this.detailFormToolBar.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            // 
            // ucGroupBox1
            // 
            this.ucGroupBox1.Location = new System.Drawing.Point(107, 150);
            this.ucGroupBox1.TabIndex = 4;
            // 
            // detailFormtoolTip1
            // 
            this.detailFormtoolTip1.SetToolTip(this.cmdExit, "Exit from the Screen");
            // 
            // txtEntBy
            // 
            this.txtEntBy.Location = new System.Drawing.Point(1, 230);
            this.txtEntBy.Size = new System.Drawing.Size(74, 18);
            // 
            // txtVerifiedBy
            // 
            this.txtVerifiedBy.Location = new System.Drawing.Point(75, 230);
            this.txtVerifiedBy.Size = new System.Drawing.Size(80, 18);
            // 
            // txtApprovedBy
            // 
            this.txtApprovedBy.Location = new System.Drawing.Point(157, 230);
            this.txtApprovedBy.Size = new System.Drawing.Size(80, 18);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(239, 230);
            this.txtLocation.Size = new System.Drawing.Size(48, 18);
            // 
            // detailFormtoolTip1
            // 
            this.detailFormtoolTip1.SetToolTip(this.cmdReset, "Reset Data");
            // 
            // lblEntBy
            // 
            this.lblEntBy.Location = new System.Drawing.Point(1, 211);
            this.lblEntBy.Size = new System.Drawing.Size(60, 13);
            // 
            // lblVerified
            // 
            this.lblVerified.Location = new System.Drawing.Point(75, 211);
            this.lblVerified.Size = new System.Drawing.Size(58, 13);
            // 
            // lblApproved
            // 
            this.lblApproved.Location = new System.Drawing.Point(156, 211);
            this.lblApproved.Size = new System.Drawing.Size(69, 13);
            // 
            // lblAt
            // 
            this.lblAt.Location = new System.Drawing.Point(242, 211);
            this.lblAt.Size = new System.Drawing.Size(17, 13);
            // 
            // lblPhId
            // 
            this.lblPhId.Location = new System.Drawing.Point(292, 211);
            this.lblPhId.Size = new System.Drawing.Size(18, 13);
            // 
            // txtPhid
            // 
            this.txtPhid.Location = new System.Drawing.Point(289, 230);
            this.txtPhid.Size = new System.Drawing.Size(48, 18);
            // 
            // lblSaveType
            // 
            this.lblSaveType.Location = new System.Drawing.Point(129, 134);
            this.lblSaveType.Size = new System.Drawing.Size(58, 13);
            // 
            // cmbSaveType
            // 
            appearance2.BorderColor = System.Drawing.Color.Black;
            appearance2.BorderColor3DBase = System.Drawing.Color.Black;
            this.cmbSaveType.DisplayLayout.Appearance = appearance2;
            this.cmbSaveType.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            this.cmbSaveType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbSaveType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.cmbSaveType.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbSaveType.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbSaveType.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.cmbSaveType.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbSaveType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cmbSaveType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.cmbSaveType.DisplayLayout.Override.RowAppearance = appearance1;
            this.cmbSaveType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbSaveType.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbSaveType.DisplayLayout.Override.RowSpacingBefore = 0;
            this.cmbSaveType.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.cmbSaveType.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.cmbSaveType.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.cmbSaveType.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.cmbSaveType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbSaveType.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.cmbSaveType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbSaveType.Location = new System.Drawing.Point(191, 131);
            this.cmbSaveType.Size = new System.Drawing.Size(151, 20);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 86);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 98);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.AutoSize = true;
            this.txtName.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Location = new System.Drawing.Point(8, 55);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(335, 20);
            this.txtName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Godown Name";
            // 
            // CNRackDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 184);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.Name = "CNRackDetail";
            this.ShowInTaskbar = false;
            this.Text = "Godown Master";
            this.Load += new System.EventHandler(this.CNRackDetail_Load);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.cmbSaveType, 0);
            this.Controls.SetChildIndex(this.lblSaveType, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtLocation, 0);
            this.Controls.SetChildIndex(this.txtEntBy, 0);
            this.Controls.SetChildIndex(this.txtVerifiedBy, 0);
            this.Controls.SetChildIndex(this.txtApprovedBy, 0);
            this.Controls.SetChildIndex(this.txtPhid, 0);
            this.Controls.SetChildIndex(this.ucGroupBox1, 0);
            this.Controls.SetChildIndex(this.lblEntBy, 0);
            this.Controls.SetChildIndex(this.lblVerified, 0);
            this.Controls.SetChildIndex(this.lblApproved, 0);
            this.Controls.SetChildIndex(this.lblAt, 0);
            this.Controls.SetChildIndex(this.lblPhId, 0);
            this.Controls.SetChildIndex(this.txtErrorDatas, 0);
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).EndInit();
            this.ucGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEntBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifiedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSaveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Startup
        /// <summary>
        /// Sets mid and the base form's temporary dataset and table names before building combos,
        /// binding and showing, so those calls see this form's data.
        /// </summary>
        private void CNRackDetail_Load(object sender, System.EventArgs e)
        {
            // With an empty displayID the lookup is skipped and mid keeps whatever value it
            // already had.
            if (!String.IsNullOrEmpty(this.displayID ))
            {
                CNRack cNRack = new CNRack();
                DataSet dsMid = cNRack.getEntityProperty(this.displayID );
                // Takes mid from the first row of the first table, so an empty result throws here.
                this.mid = dsMid.Tables[0].Rows[0]["mid"].ToString();
            }
            this.baseTempDS = this.cNRackDS;
            this.baseTempFactTblName = "ConsRack";
            this.baseTempFactTblFieldName = "ConsRackId";

            this.buildCombo();
            this.bindControls();
            this.showActive();

        }
        #endregion


        #region list process

        /// <summary>
        /// Opens the common list as an MDI child of mainForm, passes it the menu and entity ids,
        /// and names this form by its fully qualified type name.
        /// </summary>
        public static void loadlist(Form mainForm, string menuID, string menuEntityID)
        {
            CNCommonList listForm = new CNCommonList();

            listForm.MdiParent = mainForm;
            listForm.mid = menuID;
            listForm.entityID = menuEntityID;
            listForm.strDetailFormname = "ConsignUI.CNRackDetail";
            listForm.Text = "Godown Name List";
            listForm.showPermitted();
        }
        private CNCommonList loadFindList(Form mainForm, string menuID, string menuEntityID)
        {
            CNCommonList listForm = new CNCommonList();

            listForm.MdiParent = mainForm;
            listForm.mid = menuID;
            listForm.entityID = menuEntityID;
            listForm.strDetailFormname = "ConsignUI.CNRackDetail";
            listForm.Text = "Godown Name List";
            listForm.showPermitted();
            return listForm;
        }
        /// <summary>
        /// Builds the list from this form's own mid and entityID, then sets childForm so the list
        /// is linked to this open form.
        /// </summary>
        private void loadlistFromchild(Form mainForm, BaseForm childform)
        {
            CNCommonList listForm = loadFindList(mainForm, childform.mid, childform.entityID);
            listForm.childForm = childform;

        }
        #endregion

        #region Methods Overrriden

        public override void showActive()
        {
            base.showActive();
        }

        /// <summary>
        /// Clears the dataset first so rows of the previously shown record cannot mix with the new
        /// ones. In Authorize mode the rows come from modifiedDS. Otherwise the record is reloaded
        /// by displayID.
        /// </summary>
        protected override void view()
        {
            base.view();
            cNRackDS.Clear();

            if (action == ActionEnum.Authorize)
            {
                Common.Utility.dumpDSToDS(this.modifiedDS, this.cNRackDS);
                this.baseTempDS = this.cNRackDS;
            }
            else
            {
                BusinessHelper.SetPrimaryId(this.cNRackDS);
                fill();
            }
            setControls();
            refreshcheckingCtrls();
        }

        /// <summary>
        /// The loaded data ends up in cNRackDS; the return value is always null.
        /// </summary>
        public override DataSet fill()
        {
            base.fill();

            //fill Business Object
            CNRack cNRack = new CNRack();
            cNRack.fillByID(this.cNRackDS, displayID);

            return null;
        }

        protected override void setControls()
        {
            base.setControls();
            // Throws if ConsRack has no rows; add and view make sure a row exists first.
            DataRow dr = cNRackDS.Tables["ConsRack"].Rows[0];

            //Text Box
            this.txtName.Text = dr["Name"].ToString();

            // Neither entry mode changes the controls here.
            switch (this.entry)
            {
                case EntryEnum.New:
                    break;
                case EntryEnum.Verify:
                    break;
            }
        }

        protected override void buildCombo()
        {
            base.buildCombo();
        }

        protected override void bindControls()
        {
            base.bindControls();
        }

        /// <summary>
        /// Empties the dataset, assigns a primary id and creates one blank ConsRack row numbered by
        /// getTranNumber, so setControls finds a row to show.
        /// </summary>
        protected override void add()
        {
            base.add();

            this.cNRackDS.Clear();
            BusinessRules.BusinessHelper.SetPrimaryId(this.cNRackDS);
            BusinessRules.BusinessHelper.CreateBlank(this.cNRackDS, "ConsRack", BusinessRules.BusinessHelper.getTranNumber());
            this.setControls();

            this.txtName.Focus();
        }

        protected override bool modify()
        {
            if (base.modify())
            {
                this.modifyRefresh();
                this.txtName.Focus();
            }
            else
            {
                WinUIHelper.msgbox("Modification Restricted");
            }
            return true;
        }

        /// <summary>
        /// This form never performs a delete and always reports false.
        /// </summary>
        protected override bool delete()
        {
            return false;
        }

        protected override void print()
        {
            base.print();
        }

        /// <summary>
        /// Points displayID at the key of the current row before the base refresh, so a reload
        /// picks up this record.
        /// </summary>
        protected override void refresh()
        {
            this.displayID = cNRackDS.Tables["ConsRack"].Rows[0]["ConsRackId"].ToString();
            base.refresh();
        }

        protected override void find()
        {
            if (this.listForm == null)
            {
                this.loadlistFromchild(this.MdiParent, this);
            }
            base.find();
        }

        /// <summary>
        /// After base.save, the textbox value and mid go into the row. EndCurrentEdit then commits
        /// any pending binding edit before validation and the write.
        /// </summary>
        protected override void save()
        {
            base.save();

            DataRow dr = cNRackDS.Tables["ConsRack"].Rows[0];

            //text box
            dr["Name"] = txtName.Text;

            dr["Mid"] = this.mid;

            this.BindingContext[this.cNRackDS].EndCurrentEdit();

            // Nothing is written when plValidate fails.
            if (plValidate())
            {
                bool saveRes = false;
                ErrorData errorData = new ErrorData();

                try
                {
                    // Links the ConsRack rows on ConsRackId before the business write.
                    BusinessHelper.FillLink(this.cNRackDS, "ConsRack", "ConsRackId");

                    saveRes = saveToBusiness(errorData);

                    if (!saveRes)
                    {
                        // Only ValidationError rows are listed, each prefixed by its zero-based
                        // row index. For example, validation rows at positions 0 and 2 give "0.
                        // msg" and "2. msg". The text is appended to what the box already holds.
                        if (errorData != null && errorData.Tables[0].Rows.Count != 0)
                        {
                            bool forceUpd = true;
                            this.txtErrorDatas.Visible = true;
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) == (int)ResponseType.ValidationError)
                                {
                                    this.txtErrorDatas.Text = this.txtErrorDatas.Text
                                                            + i.ToString() + ". " + errorData.Tables[0].Rows[i]["ErrorMsg"].ToString()
                                                            + "\r\n";
                                }
                            }
                            // forceUpd stays true only when every error row is Override. One
                            // Override row plus one ValidationError row clears it, so no dialog
                            // appears.
                            for (int i = 0; i < errorData.Tables[0].Rows.Count;i++ )
                            {
                                if (int.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) != (int)ResponseType.Override)
                                {
                                    forceUpd = false;
                                    break;
                                }
                            }
                            if (forceUpd)
                            {
                                ErrorList el = new ErrorList(errorData, cNRackDS);
                                DialogResult res = el.ShowDialog();
                                // OK retries the same write with the same errorData object.
                                if (res == DialogResult.OK)
                                {
                                    saveRes = saveToBusiness(errorData);
                                }

                                // Ignore posts the record as it stands and reports it sent for
                                // approval. It then starts a fresh blank record and returns before
                                // the success and cleanup steps.
                                if (res == DialogResult.Ignore)
                                {
                                    CNRack cnrack = new CNRack();
                                    cnrack.postAnyWay(this.cNRackDS, this.entry);
                                    WinUIHelper.msgbox("Record has transferred for Approval");
                                    this.add();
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

                    // On success the key of the saved row becomes displayID, and view reloads the
                    // record from storage.
                    if (saveRes)
                    {
                        this.refreshAfterSave();
                        //After successful save motherform data updated

                        this.displayID = this.cNRackDS.Tables["ConsRack"].Rows[0]["ConsRackId"].ToString();
                        this.view();
                    }
                }
                //added for Concurrency
                catch (DALException dalEx)
                {
                    // Code C01 is the concurrency case. If the user answers Yes, empty tables get
                    // blank rows, the dataset is flagged "UpdateDatasetOverwrite", and save runs
                    // again recursively. Any other answer falls through as a failed save.
                    if (dalEx.ErrorCode == DALException.DALExceptionCode.C01)
                    {
                        ConcurrencyLog conLog = new ConcurrencyLog();
                        if (conLog.ShowDialog() == DialogResult.Yes)
                        {
                            BusinessHelper.createBlankForEmptyTables(this.cNRackDS);
                            this.cNRackDS.ExtendedProperties.Add("UpdateDatasetOverwrite", true);
                            save();
                            return;
                        }
                    }
                    else
                    {
                        WinUIHelper.showDalException(dalEx);
                        this.txtErrorDatas.Visible = true;
                        this.txtErrorDatas.Text = dalEx.Message;
                    }
                }
                catch (Exception e)
                {
                    this.txtErrorDatas.Text = e.Message;
                    this.txtErrorDatas.Visible = true;
                    WinUIHelper.showException(e);
                }

                // After any failed attempt, tables left empty get blank rows again, so the next
                // save can still read Rows[0].
                if (saveRes == false)
                {
                    BusinessHelper.createBlankForEmptyTables(cNRackDS);
                }
            }  //Validation   
        }

        /// <summary>
        /// In Maker or DirectAuthor mode, New inserts and ReEnter updates; any other entry value
        /// leaves the result false. Authorize mode posts the dataset under baseTempFactTblName.
        /// Every other save mode returns false.
        /// </summary>
        private bool saveToBusiness(ErrorData errorData)
        {
            bool saveRes = false;
            CNRack cnrack = new CNRack();
            if (this.saveMode == SaveModeEnum.Maker || this.saveMode == SaveModeEnum.DirectAuthor)
            {
                switch (this.entry)
                {
                    case EntryEnum.New: saveRes = cnrack.insert(this.cNRackDS, errorData);
                        break;
                    case EntryEnum.ReEnter: saveRes = cnrack.update(this.cNRackDS, errorData);
                        break;
                }//switch
            }
            else if (this.saveMode == SaveModeEnum.Authorize)   //save mode authorized
            {
                BusinessHelper bHelper = new BusinessHelper();
                saveRes = bHelper.postEntryMode(cNRackDS, this.baseTempFactTblName, this.entry);
            }  //else
            return saveRes;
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

        /// <summary>
        /// Hands this form's dataset to the base XML reader.
        /// </summary>
        protected override void readXml()
        {
            base.readXml(cNRackDS);
        }

        #endregion

        #region validation
        /// <summary>
        /// Rejects only an empty name and moves focus back to the box; a name made of spaces
        /// passes.
        /// </summary>
        private bool plValidate()
        {
            if (String.IsNullOrEmpty(txtName.Text))
            {
                WinUIHelper.msgbox("Enter Godown Name");
                txtName.Focus();
                return false; 
            }
            return true;
        }
        #endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
