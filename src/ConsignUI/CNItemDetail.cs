/*
 * Edits one consignment item record, held as a single row of the "ConsItem" table in the form's
 * CNItemDS dataset, by overriding the hooks of the shared base form. On load it resolves the menu
 * id, hands the dataset and table names to the base form, then fills the group and unit combos.
 * view fetches or copies the record and setControls pushes its columns into the editors. save
 * pulls the editors back into the same row, checks them with plValidate, and sends the dataset to
 * CNItem insert/update or to entry-mode posting. The "...." buttons beside each combo open the
 * matching master form as a dialog, then reload the list and select what it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Infragistics.Win.UltraWinGrid;
using ConsignUI;
using WinUI;
using WindowsControlLibraryInfragistic;
using Infragistics.Win.UltraWinToolbars;
using WinUI.Base_Forms;
using Consign;
using Consign.DS;


namespace ConsignUI
{
    /// <summary>
    /// Detail form whose add, modify, view, save, find and refresh behaviour is driven by the base
    /// form calling the overrides below; most overrides only delegate to the base.
    /// </summary>
    public class CNItemDetail : WinUI.Base_Forms.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private WindowsControlLibraryInfragistic.UCTextEditor txtCitCode;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItName;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItAliasName;
        private WindowsControlLibraryInfragistic.UCComboBox cmbItParentId;
        private WindowsControlLibraryInfragistic.UCComboBox cmbUnitId;
        private WindowsControlLibraryInfragistic.UCComboBox cmbTUnitId;
        private System.Windows.Forms.Label labelCitCode;
        private System.Windows.Forms.Label labelItName;
        private System.Windows.Forms.Label labelItAliasName;
        private System.Windows.Forms.Label labelItNameK;
        private System.Windows.Forms.Label labelItParentId;
        private System.Windows.Forms.Label labelUnitId;
        private System.Windows.Forms.Label labelTUnitId;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItNameK;

        /// <summary>
        /// Holds the one item being edited. view and add clear it, Load passes it to the base as
        /// baseTempDS, and setControls, save and refresh all read Rows[0] of its "ConsItem" table.
        /// </summary>
        private Consign.DS.CNItemDS cNItemDS = new Consign.DS.CNItemDS();

        public CNItemDetail()
        {
            // setFontName must run after InitializeComponent, because it replaces the font the
            // designer code assigns to txtItNameK.
            InitializeComponent();
            setFontName();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The three combos get identical grid styling, but their ValueMember and
        /// DisplayMember are left empty here and set later in buildCombo. txtItName's Validated
        /// event fills in the printing name, and txtItNameK's Enter and Leave events switch the
        /// input language.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCitCode = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtItName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtItAliasName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.cmbItParentId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.cmbUnitId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.cmbTUnitId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.labelCitCode = new System.Windows.Forms.Label();
            this.labelItName = new System.Windows.Forms.Label();
            this.labelItAliasName = new System.Windows.Forms.Label();
            this.labelItNameK = new System.Windows.Forms.Label();
            this.labelItParentId = new System.Windows.Forms.Label();
            this.labelUnitId = new System.Windows.Forms.Label();
            this.labelTUnitId = new System.Windows.Forms.Label();
            this.txtItNameK = new WindowsControlLibraryInfragistic.UCTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).BeginInit();
            this.ucGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifiedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCitCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItAliasName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItParentId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnitId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTUnitId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItNameK)).BeginInit();
            this.SuspendLayout();
            // 
            // txtErrorDatas
            // 
            this.txtErrorDatas.Location = new System.Drawing.Point(0, 239);
            this.txtErrorDatas.Size = new System.Drawing.Size(227, 48);
            // 
            // _BaseForm_Toolbars_Dock_Area_Left
            // 
            this._BaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._BaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 264);
            // 
            // _BaseForm_Toolbars_Dock_Area_Right
            // 
            this._BaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(467, 27);
            this._BaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 264);
            // 
            // _BaseForm_Toolbars_Dock_Area_Top
            // 
            this._BaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(467, 27);
            // 
            // _BaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._BaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 291);
            this._BaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(467, 0);
            // 
            // detailFormToolBar
            // 
            this.detailFormToolBar.MenuSettings.ForceSerialization = true;
            this.detailFormToolBar.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            // 
            // ucGroupBox1
            // 
            this.ucGroupBox1.Location = new System.Drawing.Point(230, 251);
            this.ucGroupBox1.TabIndex = 15;
            // 
            // cmdExit
            // 
            this.detailFormtoolTip1.SetToolTip(this.cmdExit, "Exit from the Screen");
            // 
            // txtEntBy
            // 
            this.txtEntBy.Location = new System.Drawing.Point(1, 337);
            this.txtEntBy.Size = new System.Drawing.Size(74, 18);
            // 
            // txtVerifiedBy
            // 
            this.txtVerifiedBy.Location = new System.Drawing.Point(75, 337);
            this.txtVerifiedBy.Size = new System.Drawing.Size(80, 18);
            // 
            // txtApprovedBy
            // 
            this.txtApprovedBy.Location = new System.Drawing.Point(157, 337);
            this.txtApprovedBy.Size = new System.Drawing.Size(80, 18);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(239, 337);
            this.txtLocation.Size = new System.Drawing.Size(48, 18);
            // 
            // cmdReset
            // 
            this.detailFormtoolTip1.SetToolTip(this.cmdReset, "Reset Data");
            // 
            // lblEntBy
            // 
            this.lblEntBy.Location = new System.Drawing.Point(1, 318);
            this.lblEntBy.Size = new System.Drawing.Size(60, 13);
            // 
            // lblVerified
            // 
            this.lblVerified.Location = new System.Drawing.Point(75, 318);
            this.lblVerified.Size = new System.Drawing.Size(58, 13);
            // 
            // lblApproved
            // 
            this.lblApproved.Location = new System.Drawing.Point(156, 318);
            this.lblApproved.Size = new System.Drawing.Size(69, 13);
            // 
            // lblAt
            // 
            this.lblAt.Location = new System.Drawing.Point(242, 318);
            this.lblAt.Size = new System.Drawing.Size(17, 13);
            // 
            // lblPhId
            // 
            this.lblPhId.Location = new System.Drawing.Point(292, 318);
            this.lblPhId.Size = new System.Drawing.Size(18, 13);
            // 
            // txtPhid
            // 
            this.txtPhid.Location = new System.Drawing.Point(289, 337);
            this.txtPhid.Size = new System.Drawing.Size(48, 18);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(467, 59);
            this.panel1.TabIndex = 14;
            // 
            // txtCitCode
            // 
            this.txtCitCode.AutoSize = true;
            this.txtCitCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtCitCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCitCode.Location = new System.Drawing.Point(102, 37);
            this.txtCitCode.Name = "txtCitCode";
            this.txtCitCode.Size = new System.Drawing.Size(100, 20);
            this.txtCitCode.TabIndex = 1;
            // 
            // txtItName
            // 
            this.txtItName.AutoSize = true;
            this.txtItName.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItName.Location = new System.Drawing.Point(102, 63);
            this.txtItName.Name = "txtItName";
            this.txtItName.Size = new System.Drawing.Size(357, 20);
            this.txtItName.TabIndex = 3;
            this.txtItName.Validated += new System.EventHandler(this.txtItName_Validated);
            // 
            // txtItAliasName
            // 
            this.txtItAliasName.AutoSize = true;
            this.txtItAliasName.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItAliasName.Location = new System.Drawing.Point(102, 89);
            this.txtItAliasName.Name = "txtItAliasName";
            this.txtItAliasName.Size = new System.Drawing.Size(357, 20);
            this.txtItAliasName.TabIndex = 5;
            // 
            // cmbItParentId
            // 
            this.cmbItParentId.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            editorButton1.Text = "....";
            this.cmbItParentId.ButtonsRight.Add(editorButton1);
            this.cmbItParentId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbItParentId.columnSelection = true;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbItParentId.DisplayLayout.Appearance = appearance1;
            this.cmbItParentId.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            this.cmbItParentId.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbItParentId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbItParentId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbItParentId.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbItParentId.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cmbItParentId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbItParentId.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cmbItParentId.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbItParentId.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbItParentId.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbItParentId.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cmbItParentId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbItParentId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cmbItParentId.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbItParentId.DisplayLayout.Override.CellAppearance = appearance8;
            this.cmbItParentId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbItParentId.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbItParentId.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbItParentId.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cmbItParentId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbItParentId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cmbItParentId.DisplayLayout.Override.RowAppearance = appearance11;
            this.cmbItParentId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbItParentId.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbItParentId.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbItParentId.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cmbItParentId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbItParentId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbItParentId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbItParentId.DisplayMember = "";
            this.cmbItParentId.LimitToList = true;
            this.cmbItParentId.Location = new System.Drawing.Point(102, 151);
            this.cmbItParentId.Name = "cmbItParentId";
            this.cmbItParentId.Size = new System.Drawing.Size(227, 20);
            this.cmbItParentId.TabIndex = 9;
            this.cmbItParentId.ValueMember = "";
            this.cmbItParentId.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbItParentId_EditorButtonClick);
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            editorButton2.Text = "....";
            this.cmbUnitId.ButtonsRight.Add(editorButton2);
            this.cmbUnitId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbUnitId.columnSelection = true;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbUnitId.DisplayLayout.Appearance = appearance13;
            this.cmbUnitId.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            this.cmbUnitId.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbUnitId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbUnitId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbUnitId.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbUnitId.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cmbUnitId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbUnitId.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cmbUnitId.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbUnitId.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbUnitId.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbUnitId.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cmbUnitId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbUnitId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cmbUnitId.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbUnitId.DisplayLayout.Override.CellAppearance = appearance20;
            this.cmbUnitId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbUnitId.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbUnitId.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbUnitId.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cmbUnitId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbUnitId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cmbUnitId.DisplayLayout.Override.RowAppearance = appearance23;
            this.cmbUnitId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbUnitId.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbUnitId.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbUnitId.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cmbUnitId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbUnitId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbUnitId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbUnitId.DisplayMember = "";
            this.cmbUnitId.LimitToList = true;
            this.cmbUnitId.Location = new System.Drawing.Point(102, 177);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(227, 20);
            this.cmbUnitId.TabIndex = 11;
            this.cmbUnitId.ValueMember = "";
            this.cmbUnitId.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbUnitId_EditorButtonClick);
            // 
            // cmbTUnitId
            // 
            this.cmbTUnitId.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            editorButton3.Text = "....";
            this.cmbTUnitId.ButtonsRight.Add(editorButton3);
            this.cmbTUnitId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbTUnitId.columnSelection = true;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbTUnitId.DisplayLayout.Appearance = appearance25;
            this.cmbTUnitId.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand3.ColHeadersVisible = false;
            this.cmbTUnitId.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbTUnitId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbTUnitId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbTUnitId.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbTUnitId.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.cmbTUnitId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbTUnitId.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.cmbTUnitId.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbTUnitId.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbTUnitId.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbTUnitId.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cmbTUnitId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbTUnitId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTUnitId.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbTUnitId.DisplayLayout.Override.CellAppearance = appearance32;
            this.cmbTUnitId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbTUnitId.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbTUnitId.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbTUnitId.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.cmbTUnitId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbTUnitId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cmbTUnitId.DisplayLayout.Override.RowAppearance = appearance35;
            this.cmbTUnitId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbTUnitId.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbTUnitId.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbTUnitId.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cmbTUnitId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbTUnitId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbTUnitId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbTUnitId.DisplayMember = "";
            this.cmbTUnitId.LimitToList = true;
            this.cmbTUnitId.Location = new System.Drawing.Point(102, 203);
            this.cmbTUnitId.Name = "cmbTUnitId";
            this.cmbTUnitId.Size = new System.Drawing.Size(227, 20);
            this.cmbTUnitId.TabIndex = 13;
            this.cmbTUnitId.ValueMember = "";
            this.cmbTUnitId.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cmbTUnitId_EditorButtonClick);
            // 
            // labelCitCode
            // 
            this.labelCitCode.AutoSize = true;
            this.labelCitCode.Location = new System.Drawing.Point(5, 41);
            this.labelCitCode.Name = "labelCitCode";
            this.labelCitCode.Size = new System.Drawing.Size(57, 13);
            this.labelCitCode.TabIndex = 0;
            this.labelCitCode.Text = "Item Code";
            // 
            // labelItName
            // 
            this.labelItName.AutoSize = true;
            this.labelItName.Location = new System.Drawing.Point(5, 67);
            this.labelItName.Name = "labelItName";
            this.labelItName.Size = new System.Drawing.Size(59, 13);
            this.labelItName.TabIndex = 2;
            this.labelItName.Text = "Item Name";
            // 
            // labelItAliasName
            // 
            this.labelItAliasName.AutoSize = true;
            this.labelItAliasName.Location = new System.Drawing.Point(5, 93);
            this.labelItAliasName.Name = "labelItAliasName";
            this.labelItAliasName.Size = new System.Drawing.Size(73, 13);
            this.labelItAliasName.TabIndex = 4;
            this.labelItAliasName.Text = "Printing Name";
            // 
            // labelItNameK
            // 
            this.labelItNameK.AutoSize = true;
            this.labelItNameK.Location = new System.Drawing.Point(5, 123);
            this.labelItNameK.Name = "labelItNameK";
            this.labelItNameK.Size = new System.Drawing.Size(92, 13);
            this.labelItNameK.TabIndex = 6;
            this.labelItNameK.Text = "Name In Kannada";
            // 
            // labelItParentId
            // 
            this.labelItParentId.AutoSize = true;
            this.labelItParentId.Location = new System.Drawing.Point(5, 155);
            this.labelItParentId.Name = "labelItParentId";
            this.labelItParentId.Size = new System.Drawing.Size(66, 13);
            this.labelItParentId.TabIndex = 8;
            this.labelItParentId.Text = "Group Name";
            // 
            // labelUnitId
            // 
            this.labelUnitId.AutoSize = true;
            this.labelUnitId.Location = new System.Drawing.Point(5, 181);
            this.labelUnitId.Name = "labelUnitId";
            this.labelUnitId.Size = new System.Drawing.Size(65, 13);
            this.labelUnitId.TabIndex = 10;
            this.labelUnitId.Text = "Primary Unit";
            // 
            // labelTUnitId
            // 
            this.labelTUnitId.AutoSize = true;
            this.labelTUnitId.Location = new System.Drawing.Point(5, 207);
            this.labelTUnitId.Name = "labelTUnitId";
            this.labelTUnitId.Size = new System.Drawing.Size(80, 13);
            this.labelTUnitId.TabIndex = 12;
            this.labelTUnitId.Text = "Secondary Unit";
            // 
            // txtItNameK
            // 
            this.txtItNameK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItNameK.AutoSize = true;
            this.txtItNameK.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItNameK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItNameK.Location = new System.Drawing.Point(102, 115);
            this.txtItNameK.Name = "txtItNameK";
            this.txtItNameK.Size = new System.Drawing.Size(357, 29);
            this.txtItNameK.TabIndex = 7;
            this.detailFormtoolTip1.SetToolTip(this.txtItNameK, "General Ledger Account Head Name In Kannada Language");
            this.txtItNameK.Leave += new System.EventHandler(this.txtItNameK_Leave);
            this.txtItNameK.Enter += new System.EventHandler(this.txtItNameK_Enter);
            // 
            // CNItemDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 291);
            this.Controls.Add(this.txtItNameK);
            this.Controls.Add(this.labelTUnitId);
            this.Controls.Add(this.labelUnitId);
            this.Controls.Add(this.labelItParentId);
            this.Controls.Add(this.labelItNameK);
            this.Controls.Add(this.labelItAliasName);
            this.Controls.Add(this.labelItName);
            this.Controls.Add(this.labelCitCode);
            this.Controls.Add(this.cmbTUnitId);
            this.Controls.Add(this.cmbUnitId);
            this.Controls.Add(this.cmbItParentId);
            this.Controls.Add(this.txtItAliasName);
            this.Controls.Add(this.txtItName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtCitCode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CNItemDetail";
            this.Text = "Consign Item Master";
            this.Load += new System.EventHandler(this.CNItemDetail_Load);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.txtCitCode, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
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
            this.Controls.SetChildIndex(this.txtItName, 0);
            this.Controls.SetChildIndex(this.txtItAliasName, 0);
            this.Controls.SetChildIndex(this.cmbItParentId, 0);
            this.Controls.SetChildIndex(this.cmbUnitId, 0);
            this.Controls.SetChildIndex(this.cmbTUnitId, 0);
            this.Controls.SetChildIndex(this.labelCitCode, 0);
            this.Controls.SetChildIndex(this.labelItName, 0);
            this.Controls.SetChildIndex(this.labelItAliasName, 0);
            this.Controls.SetChildIndex(this.labelItNameK, 0);
            this.Controls.SetChildIndex(this.labelItParentId, 0);
            this.Controls.SetChildIndex(this.labelUnitId, 0);
            this.Controls.SetChildIndex(this.labelTUnitId, 0);
            this.Controls.SetChildIndex(this.txtItNameK, 0);
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).EndInit();
            this.ucGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEntBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifiedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCitCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItAliasName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItParentId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnitId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTUnitId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItNameK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region BaseForm Methods
       
        private void CNItemDetail_Load(object sender, System.EventArgs e)
        {
            // When opened for an existing record, the menu id comes from the first row of the
            // entity lookup. An empty result table makes Rows[0] throw before the form finishes
            // loading.
            if (!string.IsNullOrEmpty(this.displayID))
            {
                CNItem cNItem = new CNItem();
                DataSet masterDS = cNItem.getEntityProperty(this.displayID);
                this.mid = masterDS.Tables[0].Rows[0]["mid"].ToString();
            }
            // The base form uses these three values; save's FillLink call and entry-mode posting
            // use the same table and key column names.
            this.baseTempDS = cNItemDS;
            this.baseTempFactTblName = "ConsItem";
            this.baseTempFactTblFieldName = "ConsItemId";
            // load all combos
            this.buildCombo();
            //To Bind Controls
            this.bindControls();
            //To Show Active Panel 
            this.showActive();

        }

        /// <summary>
        /// To Load the  list of Entity 
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="menuID"></param>
        /// <param name="menuEntityID"></param>
        public static void loadlist(Form mainForm, string menuID, String menuEntityID)
        {
            // Opens the list as an MDI child and passes it this form's full type name, which the
            // list form is given as strDetailFormname for opening details.
            CNCommonList objTranList = new CNCommonList();
            objTranList.MdiParent = mainForm;
            objTranList.mid = menuID;
            objTranList.entityID = menuEntityID;
            objTranList.strDetailFormname = "ConsignUI.CNItemDetail";
            objTranList.Text = "Consignment Item Name List";
            objTranList.showPermitted();
        }
        /// <summary>
        /// This method use to open find list from  detail form
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="menuID"></param>
        /// <param name="menuEntityID"></param>
        /// <returns>Form object</returns>
        private CNCommonList loadFindList(Form mainForm, string menuID, String menuEntityID)
        {
            // Does the same work as loadlist but returns the list instance, so the caller can link
            // it back to an already open detail form.
            CNCommonList objTranList = new CNCommonList();
            objTranList.MdiParent = mainForm;
            objTranList.mid = menuID;
            objTranList.entityID = menuEntityID;
            objTranList.strDetailFormname = "ConsignUI.CNItemDetail";
            objTranList.Text = "Consignment Item Name List";
            objTranList.showPermitted();
            return objTranList;
        }
        private void loadlistFromchild(Form mainForm, BaseForm childform)
        {
            CNCommonList objTranList = loadFindList(mainForm, childform.mid, childform.entityID);
            // Setting childForm ties the list to this form instance rather than leaving it without
            // a detail form.
            objTranList.childForm = childform;
        }
        /// <summary>
        /// Indicates active Panel
        /// </summary>
        /// 
        public override void showActive()
        {
            base.showActive();
        }

        protected override void view()
        {
            base.view();
            // The dataset is cleared first so that rows from the previous record cannot mix with
            // the new one.
            cNItemDS.Clear();
            if (this.action == ActionEnum.Modify)
            {
                // In Modify the pending copy in modifiedDS replaces the data instead of reloading
                // from the store, and baseTempDS is pointed at the refreshed dataset again.
                Utility.dumpDSToDS(modifiedDS, cNItemDS);
                baseTempDS = cNItemDS;
            }
            else
            {
                // Otherwise the dataset is prepared by SetPrimaryId and then filled by displayID.
                // setControls below reads Rows[0], so the record must exist.
                BusinessRules.BusinessHelper.SetPrimaryId(cNItemDS);
                this.fill();
            }
            this.setControls();
            this.refreshcheckingCtrls();
        }

        public override DataSet fill()
        {
            base.fill();
            CNItem cNItem = new CNItem();
            // Loads into cNItemDS in place; the method returns null, so callers must read the
            // field rather than the return value.
            cNItem.fillByID(cNItemDS,this.displayID); 
            return null;
        }

        protected override void setControls()
        {
            base.setControls();
            // Assumes at least one row; add guarantees this through CreateBlank and view through
            // fill or the modified copy.
            DataRow cNItemRow = cNItemDS.Tables["ConsItem"].Rows[0];
            txtCitCode.Text = cNItemRow["CitCode"].ToString();
            txtItName.Text = cNItemRow["ItName"].ToString();
            txtItNameK.Text = cNItemRow["ItNameK"].ToString();
            txtItAliasName.Text = cNItemRow["ItAliasName"].ToString();
            // Combo values are assigned raw from the row, so a DBNull column is passed straight to
            // the combo.
            cmbItParentId.Value = cNItemRow["ItParentId"];
            cmbUnitId.Value = cNItemRow["UnitId"];
            cmbTUnitId.Value = cNItemRow["TUnitId"];
            // Both entry modes currently fall through with no mode-specific control state.
            switch (this.entry)
            {
                case EntryEnum.Add:
                    break;

                case EntryEnum.Modify:
                    break;
            }
        }
        protected override void buildCombo()
        {
            base.buildCombo();
            //to load Group OnCombo Box 
            this.cmbItParentId.ValueMember = "ItMastId";
            this.cmbItParentId.DisplayMember = "Itname";
            this.setItParentIDComboData();

            //to load Unit number OnCombo Box 
            this.cmbUnitId.ValueMember = "UnitId";
            this.cmbUnitId.DisplayMember = "UnitName";
            this.cmbTUnitId.ValueMember = "Unitid";
            this.cmbTUnitId.DisplayMember = "Unitname";
            // A single unit DataSet feeds both the primary and secondary unit combos.
            this.setUnitComboData();
        }

        protected override void bindControls()
        {
            base.bindControls();
        }
        protected override void add()
        {
            base.add();
            cNItemDS.Clear();
            // Clears the old record, prepares the dataset with SetPrimaryId, then adds a blank
            // "ConsItem" row stamped with a new transaction number. setControls then has a Rows[0]
            // to show.
            BusinessRules.BusinessHelper.SetPrimaryId(cNItemDS);
            BusinessRules.BusinessHelper.CreateBlank(cNItemDS, "ConsItem", BusinessRules.BusinessHelper.getTranNumber());
            this.setControls();
            // The code is editable only when adding, because save derives the record key from it
            // on Add.
            this.txtCitCode.Enabled = true;
            this.txtCitCode.Focus();
        }

        protected override bool modify()
        {
            if (base.modify())
            {
                base.modifyRefresh();
                // The code is locked in Modify because the key was built from it at insert time.
                this.txtCitCode.Enabled = false;
                txtItName.Focus();
            }
            else
                WinUIHelper.msgbox("Modification Restricted");
            // Returns true whether or not the base allowed modification; the restriction is only
            // reported through the message.
            return true;	
        }

        protected override bool delete()
        {
            // Returns false without calling the base, so delete does nothing on this form.
            return false;
        }
        protected override void print()
        {
             base.print();
        }
        protected override void refresh()
        {
            // Captures the current key before the base refresh runs, so the refresh reloads the
            // same item.
            displayID = cNItemDS.Tables["ConsItem"].Rows[0]["ConsItemId"].ToString();
            base.refresh();
        }
        protected override void find()
        {
            // The find list is created only once; later calls reuse listForm through the base.
            if (this.listForm == null)
            {
                this.loadlistFromchild(this.MdiParent, this);
            }
            base.find();
        }
        protected override void save()
        {
            // Editor values are copied into the row before validation, so the row holds the typed
            // values even when plValidate rejects them.
            base.save();
            DataRow dr = this.cNItemDS.Tables["ConsItem"].Rows[0];
            dr["CitCode"] = this.txtCitCode.Text;
            if (this.entry == EntryEnum.Add)
                dr["ConsItemId"] = dr["CitCode"].ToString().Replace("'", "`");
            dr["ItName"] = this.txtItName.Text;
            dr["ItNameK"] = this.txtItNameK.Text;
            dr["ItAliasName"] = this.txtItAliasName.Text;
            dr["ItParentId"] = this.cmbItParentId.Value;
            dr["UnitId"] = this.cmbUnitId.Value;
            // A null combo value becomes DBNull so the DataRow accepts it.
            dr["TUnitId"] = (this.cmbTUnitId.Value == null) ? DBNull.Value : this.cmbTUnitId.Value; 
            dr["Mid"] = this.mid; 
            // Commits any edit still pending in the binding manager before the dataset is
            // validated and saved.
            this.BindingContext[cNItemDS].EndCurrentEdit();
            // Validation
            if (plValidate())
            {
                bool saveResult = false;
                ErrorData errorData = new ErrorData();
                try
                {
                    // FillLink runs on the dataset with the table and key column before it is
                    // handed to saveToBusiness.
                    BusinessRules.BusinessHelper.FillLink(this.cNItemDS, "ConsItem", "ConsItemId");
                    saveResult = this.saveToBusiness(errorData);
                    if (saveResult == false)
                    {
                        // A failed save with error rows either reports them or, when they are all
                        // warnings, lets the user decide; a failure with no rows just shows
                        // "Updation Failed".
                        if (errorData != null && errorData.Tables[0].Rows.Count != 0)
                        {
                            bool isAllWarning = true;
                            this.txtErrorDatas.Visible = true;
                            for (int j = 0; j < errorData.Tables[0].Rows.Count; j++)
                            {
                                // Lists only Information rows, numbered by their row index. For
                                // example, a warning at index 0 and an information row at index 1
                                // produce "1. msg". The box is appended to, not cleared, on each
                                // save.
                                if (Int32.Parse(errorData.Tables[0].Rows[j]["Responsetype"].ToString()) == (Int32)ResponseType.Information)
                                {
                                    this.txtErrorDatas.Text = txtErrorDatas.Text + j.ToString() + ". " + errorData.Tables[0].Rows[j]["ErrorMsg"].ToString() + "\r\n";
                                }

                            }
                            // isAllWarning stays true only if every row's Responsetype is Warning;
                            // the first non-warning row ends the scan.
                            for (int i = 0; i < errorData.Tables[0].Rows.Count; i++)
                            {
                                if (Int32.Parse(errorData.Tables[0].Rows[i]["Responsetype"].ToString()) != (Int32)ResponseType.Warning)
                                {
                                    isAllWarning = false;
                                    break;
                                }
                            }
                            if (isAllWarning == true)
                            {
                                ErrorList errorlst = new ErrorList(errorData, cNItemDS);
                                DialogResult dlgres = errorlst.ShowDialog();
                                // OK retries the same save with the same errorData object, and the
                                // retry's result decides the success branch below.
                                if (dlgres == DialogResult.OK)
                                {
                                    saveResult = this.saveToBusiness(errorData);
                                }
                                if (dlgres == DialogResult.Ignore)
                                {
                                    // Ignore posts the dataset through postAnyWay for approval and
                                    // starts a fresh Add, leaving save without the success
                                    // refresh.
                                    CNItem cNItem = new CNItem();
                                    cNItem.postAnyWay(this.cNItemDS, this.entry);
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
                    if (saveResult == true)
                    {
                        // After a successful save the key is read back and view reloads the
                        // record, so the editors show the stored values.
                        refreshAfterSave();
                        this.displayID = cNItemDS.Tables["ConsItem"].Rows[0]["ConsItemId"].ToString();
                        this.view();

                    }
                }
                catch (DALException dalEx)
                {
                    // On a concurrency conflict, answering Yes blanks any empty tables, marks the
                    // dataset for overwrite and re-enters save from the top, which re-copies the
                    // editors and validates again.
                    if (dalEx.ErrorCode == DALException.DALExceptionCode.Concurrency)
                    {
                        ConcurrencyLog concurLog = new ConcurrencyLog();
                        if (concurLog.ShowDialog() == DialogResult.Yes)
                        {
                            BusinessRules.BusinessHelper.createBlankForEmptyTables(cNItemDS);
                            cNItemDS.ExtendedProperties.Add("UpdateDatasetOverwrite", true);
                            this.save();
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
                catch (Exception ex)
                {
                    this.txtErrorDatas.Text = ex.Message;
                    this.txtErrorDatas.Visible = true;
                    WinUIHelper.showException(ex);
                }
                // After any failure, empty tables get blank rows again through
                // createBlankForEmptyTables.
                if (saveResult == false)
                {
                    BusinessRules.BusinessHelper.createBlankForEmptyTables(cNItemDS);
                }
            }
        }
        private bool saveToBusiness(ErrorData errorData)
        {
            bool success = false;
            CNItem cNItem = new CNItem();
            // ApprovalMode and Default pick insert or update by entry mode; EntryMode posts
            // through the business helper instead. Any other mode or entry value leaves success
            // false.
            if (this.saveMode == SaveModeEnum.ApprovalMode || this.saveMode == SaveModeEnum.Default)
            {
                switch (this.entry)
                {
                    case EntryEnum.Add:
                        success = cNItem.insert(this.cNItemDS, errorData);
                        break;
                    case EntryEnum.Modify:
                        success = cNItem.update(this.cNItemDS, errorData);
                        break;
                }
            }
            if (this.saveMode == SaveModeEnum.EntryMode)
            {
                BusinessRules.BusinessHelper bh = new BusinessRules.BusinessHelper();
                success = bh.postEntryMode(this.cNItemDS, this.baseTempFactTblName, this.entry);
            }
            return success;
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
            base.readXml(this.cNItemDS);
        }

        #endregion BaseForm Methods

        #region EventHandler

        private bool plValidate()
        {
            // Checks run in tab order and stop at the first empty field, showing its label text
            // and focusing it. All three combos are required.
            if (string.IsNullOrEmpty(this.txtCitCode.Text))
            {
                WinUIHelper.msgbox("Enter " + this.labelCitCode.Text);
                this.txtCitCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.txtItName.Text))
            {
                WinUIHelper.msgbox("Enter " + this.labelItName.Text);
                this.txtItName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.txtItAliasName.Text))
            {
                WinUIHelper.msgbox("Enter " + this.labelItAliasName.Text);
                this.txtItAliasName.Focus();
                return false;
            }
            if (this.cmbItParentId.Value == null)
            {
                WinUIHelper.msgbox("Select " + this.labelItParentId.Text);
                this.cmbItParentId.Focus();
                return false;
            }
            if (this.cmbUnitId.Value == null)
            {
                WinUIHelper.msgbox("Select " + this.labelUnitId.Text);
                this.cmbUnitId.Focus();
                return false;
            }
            if (this.cmbTUnitId.Value == null)
            {
                WinUIHelper.msgbox("Select " + this.labelTUnitId.Text);
                this.cmbTUnitId.Focus();
                return false;
            }
            return true;
        }
        #endregion EventHandler

        #region UserMethod

        private void setFontName()
        {
            // Uses the 14-point size from the designer with the font name supplied by LangHelper,
            // so the native-script name field renders in that font.
            string fontname = SmUtils.LangHelper.langFontName;
            this.txtItNameK.Font = new Font(fontname, 14, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        private void txtItNameK_Enter(object sender, System.EventArgs e)
        {
            // Switches input to Kannada while the native-name box has focus; Leave switches back
            // to English.
            SmUtils.LangHelper.langActivate((int)EnumSetLanguages.Kannada);
        }

        private void txtItNameK_Leave(object sender, System.EventArgs e)
        {
            SmUtils.LangHelper.langActivate((int)EnumSetLanguages.English);
        }

        private void setItParentIDComboData()
        {
            CNItemGroup cNItemGroup = new CNItemGroup();
            this.cmbItParentId.DataSource = cNItemGroup.getCNItemGroups();
        }

        private void cmbItParentId_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The lookup works only while adding or modifying, not while viewing.
            if (this.entry == EntryEnum.Add || this.entry == EntryEnum.Modify)
            {
                CNItemGroupDetail cNItemGroupDetail = new CNItemGroupDetail();
                cNItemGroupDetail.entityID = "#CNITEMGROUP";
                BusinessRules.MenuMast app = new BusinessRules.MenuMast();
                cNItemGroupDetail.mid = app.getMenuItemIdByFormID("ConsignUI.CNItemGroupDetail");
                // The group dialog opens on the current group. A null value or the literal "#ROOT"
                // sends an empty displayID instead.
                cNItemGroupDetail.displayID = (this.cmbItParentId.Value == null || "#ROOT".Equals(this.cmbItParentId.Value) ? string.Empty : this.cmbItParentId.Value.ToString());
                cNItemGroupDetail.showDialogPermitted();
                // A non-empty displayID after the dialog means a group was chosen or saved. The
                // text is cleared and the list reloaded before the returned id is selected, so the
                // new id is present in the list.
                if (!string.IsNullOrEmpty(cNItemGroupDetail.displayID))
                {
                    this.cmbItParentId.Text = string.Empty;
                    this.setItParentIDComboData();
                    this.cmbItParentId.Value = cNItemGroupDetail.displayID;
                }
            }
        }

        private void cmbUnitId_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this.entry == EntryEnum.Add || this.entry == EntryEnum.Modify)
            {
                InventoryUI.UnitInvDetail unitInvDetail = new InventoryUI.UnitInvDetail();
                unitInvDetail.entityID = "#UNIT";
                BusinessRules.MenuMast app = new BusinessRules.MenuMast();
                unitInvDetail.mid = app.getMenuItemIdByFormID("InventoryUI.UnitInvDetail");
                // The unit dialog opens on the current primary unit, or with an empty id when none
                // is selected.
                unitInvDetail.displayID = (this.cmbUnitId.Value == null ? string.Empty : this.cmbUnitId.Value.ToString());
                unitInvDetail.showDialogPermitted();
                if (!string.IsNullOrEmpty(unitInvDetail.displayID))
                {
                    this.cmbUnitId.Text = string.Empty;
                    this.setUnitComboData();
                    // Reloading refreshes the shared unit DataSet for both combos, but only this
                    // combo's value is set to the returned id.
                    this.cmbUnitId.Value = unitInvDetail.displayID;
                }
            }
        }

        private void setUnitComboData()
        {
            Inventory.UnitInv unitInv = new Inventory.UnitInv();
            DataSet unitDs = unitInv.getUnits();
            // Both combos are bound to the same DataSet instance rather than to separate copies.
            this.cmbUnitId.DataSource = unitDs;
            this.cmbTUnitId.DataSource = unitDs;
        }

       

        private void cmbTUnitId_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (this.entry == EntryEnum.Add || this.entry == EntryEnum.Modify)
            {
                InventoryUI.UnitInvDetail unitInvDetail = new InventoryUI.UnitInvDetail();
                unitInvDetail.entityID = "#UNIT";
                BusinessRules.MenuMast app = new BusinessRules.MenuMast();
                unitInvDetail.mid = app.getMenuItemIdByFormID("InventoryUI.UnitInvDetail");
                // Does the same as the primary-unit lookup but reads and sets the secondary combo.
                unitInvDetail.displayID = (this.cmbTUnitId.Value == null ? string.Empty : this.cmbTUnitId.Value.ToString());
                unitInvDetail.showDialogPermitted();
                if (!string.IsNullOrEmpty(unitInvDetail.displayID))
                {
                    this.cmbTUnitId.Text = string.Empty;
                    this.setUnitComboData();
                    this.cmbTUnitId.Value = unitInvDetail.displayID;
                }
            }
        }
        private void txtItName_Validated(object sender, System.EventArgs e)
        {
            if (this.entry == EntryEnum.Add || this.entry == EntryEnum.Modify)
            {
                // Fills in the printing name from the item name only when it is empty. For
                // example, typing "RICE" with a blank printing name sets it to "RICE", while an
                // existing printing name is kept.
                if (this.txtItAliasName.Text == string.Empty)
                    this.txtItAliasName.Text = this.txtItName.Text;
            }
        }

        #endregion

    }
}
