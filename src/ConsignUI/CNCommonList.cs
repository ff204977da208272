/*
 * Shows a searchable list whose data source and columns are chosen by the base form's entityID. It
 * is built around a dockable find panel (location combo, plus item code and name boxes that only
 * some entities show) and a result grid. Go runs find(), which builds a condition string, loads a
 * DataSet from the Consign class that matches the entity, binds it to the grid and hides key
 * columns. Double-clicking a row, or pressing Enter on it, takes the row's first cell text as an
 * ID and passes it to nextSql(), which prepares childForm and copies the entity IDs onto it. The
 * form hides itself whenever it loses activation, so the same instance and its last results can be
 * shown again.
 */
namespace ConsignUI
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion using;

    /// <summary>
    /// Summay description for CNCommonList
    /// </summary>
    public class CNCommonList : WinUI.Base_Forms.BaseListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosted as the Control of the dock manager's only pane, so Ctrl+H and FlyIn show or hide
        /// the whole find area together.
        /// </summary>
        private System.Windows.Forms.Panel panelFind;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItemName;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItemCode;
        private System.Windows.Forms.Label labelItemName;
        private System.Windows.Forms.Label labelItemCode;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label label3;
        private WindowsControlLibraryInfragistic.UCComboBox cmbLocID;
        private System.Windows.Forms.Button buttonGo;
        private WindowsControlLibraryInfragistic.UCDockManager ucDockManager1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _BaseListFormAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private WindowsControlLibraryInfragistic.UCUltraGrid gridFindList;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CNCommonList));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("3f704167-fb80-4e2a-9602-5c0f338d4883"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5981d093-222c-4028-a649-1b1e9c3b9f49"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("3f704167-fb80-4e2a-9602-5c0f338d4883"), -1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            this.panelFind = new System.Windows.Forms.Panel();
            this.txtItemName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtItemCode = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.labelItemName = new System.Windows.Forms.Label();
            this.labelItemCode = new System.Windows.Forms.Label();
            this.buttonClear = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbLocID = new WindowsControlLibraryInfragistic.UCComboBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.ucDockManager1 = new WindowsControlLibraryInfragistic.UCDockManager();
            this._BaseListFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseListFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseListFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseListFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseListFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.gridFindList = new WindowsControlLibraryInfragistic.UCUltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.listformToolBar)).BeginInit();
            this.panelFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFindList)).BeginInit();
            this.SuspendLayout();
            // 
            // listformToolBar
            // 
            this.listformToolBar.MenuSettings.ForceSerialization = true;
            this.listformToolBar.ToolbarSettings.ForceSerialization = true;
            // 
            // panelFind
            // 
            this.panelFind.Controls.Add(this.txtItemName);
            this.panelFind.Controls.Add(this.txtItemCode);
            this.panelFind.Controls.Add(this.labelItemName);
            this.panelFind.Controls.Add(this.labelItemCode);
            this.panelFind.Controls.Add(this.buttonClear);
            this.panelFind.Controls.Add(this.label3);
            this.panelFind.Controls.Add(this.cmbLocID);
            this.panelFind.Controls.Add(this.buttonGo);
            this.panelFind.Location = new System.Drawing.Point(0, 21);
            this.panelFind.Name = "panelFind";
            this.panelFind.Size = new System.Drawing.Size(504, 81);
            this.panelFind.TabIndex = 0;
            // 
            // txtItemName
            // 
            this.txtItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemName.AutoSize = true;
            this.txtItemName.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItemName.Location = new System.Drawing.Point(97, 57);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(303, 20);
            this.txtItemName.TabIndex = 7;
            this.txtItemName.Visible = false;
            this.txtItemName.Enter += new System.EventHandler(this.txtItemName_Enter);
            // 
            // txtItemCode
            // 
            this.txtItemCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemCode.AutoSize = true;
            this.txtItemCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItemCode.Location = new System.Drawing.Point(97, 31);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(113, 20);
            this.txtItemCode.TabIndex = 5;
            this.txtItemCode.Visible = false;
            this.txtItemCode.Enter += new System.EventHandler(this.txtItemCode_Enter);
            // 
            // labelItemName
            // 
            this.labelItemName.AutoSize = true;
            this.labelItemName.Location = new System.Drawing.Point(4, 61);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(59, 13);
            this.labelItemName.TabIndex = 6;
            this.labelItemName.Text = "Item Name";
            this.labelItemName.Visible = false;
            // 
            // labelItemCode
            // 
            this.labelItemCode.AutoSize = true;
            this.labelItemCode.Location = new System.Drawing.Point(4, 35);
            this.labelItemCode.Name = "labelItemCode";
            this.labelItemCode.Size = new System.Drawing.Size(57, 13);
            this.labelItemCode.TabIndex = 4;
            this.labelItemCode.Text = "Item Code";
            this.labelItemCode.Visible = false;
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(417, 5);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(84, 23);
            this.buttonClear.TabIndex = 9;
            this.buttonClear.Text = "Clear All";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Location";
            // 
            // cmbLocID
            // 
            this.cmbLocID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLocID.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.cmbLocID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbLocID.columnSelection = true;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbLocID.DisplayLayout.Appearance = appearance2;
            this.cmbLocID.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            this.cmbLocID.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbLocID.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbLocID.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbLocID.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbLocID.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cmbLocID.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbLocID.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cmbLocID.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbLocID.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbLocID.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbLocID.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cmbLocID.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbLocID.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cmbLocID.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbLocID.DisplayLayout.Override.CellAppearance = appearance9;
            this.cmbLocID.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbLocID.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbLocID.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbLocID.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cmbLocID.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbLocID.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cmbLocID.DisplayLayout.Override.RowAppearance = appearance12;
            this.cmbLocID.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbLocID.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbLocID.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbLocID.DisplayLayout.Override.TemplateAddRowAppearance = appearance1;
            this.cmbLocID.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbLocID.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbLocID.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbLocID.DisplayMember = "";
            this.cmbLocID.LimitToList = true;
            this.cmbLocID.Location = new System.Drawing.Point(97, 5);
            this.cmbLocID.Name = "cmbLocID";
            this.cmbLocID.Size = new System.Drawing.Size(303, 20);
            this.cmbLocID.TabIndex = 3;
            this.cmbLocID.ValueMember = "";
            // 
            // buttonGo
            // 
            this.buttonGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGo.Location = new System.Drawing.Point(417, 35);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(84, 42);
            this.buttonGo.TabIndex = 8;
            this.buttonGo.Text = "&Go";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // ucDockManager1
            // 
            dockableControlPane1.Control = this.panelFind;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(-1, 95);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(-7, 138, 519, 89);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Ctrl+H(Expand/Hide)";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(504, 102);
            this.ucDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ucDockManager1.HostControl = this;
            this.ucDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio;
            this.ucDockManager1.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.ucDockManager1_AfterPaneButtonClick);
            // 
            // _BaseListFormUnpinnedTabAreaLeft
            // 
            this._BaseListFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._BaseListFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._BaseListFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 27);
            this._BaseListFormUnpinnedTabAreaLeft.Name = "_BaseListFormUnpinnedTabAreaLeft";
            this._BaseListFormUnpinnedTabAreaLeft.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 411);
            this._BaseListFormUnpinnedTabAreaLeft.TabIndex = 511;
            // 
            // _BaseListFormUnpinnedTabAreaRight
            // 
            this._BaseListFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._BaseListFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._BaseListFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(504, 27);
            this._BaseListFormUnpinnedTabAreaRight.Name = "_BaseListFormUnpinnedTabAreaRight";
            this._BaseListFormUnpinnedTabAreaRight.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 411);
            this._BaseListFormUnpinnedTabAreaRight.TabIndex = 512;
            // 
            // _BaseListFormUnpinnedTabAreaTop
            // 
            this._BaseListFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._BaseListFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._BaseListFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 27);
            this._BaseListFormUnpinnedTabAreaTop.Name = "_BaseListFormUnpinnedTabAreaTop";
            this._BaseListFormUnpinnedTabAreaTop.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(504, 0);
            this._BaseListFormUnpinnedTabAreaTop.TabIndex = 513;
            // 
            // _BaseListFormUnpinnedTabAreaBottom
            // 
            this._BaseListFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._BaseListFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._BaseListFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 438);
            this._BaseListFormUnpinnedTabAreaBottom.Name = "_BaseListFormUnpinnedTabAreaBottom";
            this._BaseListFormUnpinnedTabAreaBottom.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(504, 0);
            this._BaseListFormUnpinnedTabAreaBottom.TabIndex = 514;
            // 
            // _BaseListFormAutoHideControl
            // 
            this._BaseListFormAutoHideControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._BaseListFormAutoHideControl.Location = new System.Drawing.Point(0, 48);
            this._BaseListFormAutoHideControl.Name = "_BaseListFormAutoHideControl";
            this._BaseListFormAutoHideControl.Owner = this.ucDockManager1;
            this._BaseListFormAutoHideControl.Size = new System.Drawing.Size(504, 100);
            this._BaseListFormAutoHideControl.TabIndex = 515;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 27);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ucDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(504, 107);
            this.windowDockingArea1.TabIndex = 516;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.panelFind);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ucDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(504, 102);
            this.dockableWindow1.TabIndex = 0;
            // 
            // gridFindList
            // 
            this.gridFindList.ColumnChooserClass = null;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridFindList.DisplayLayout.Appearance = appearance13;
            this.gridFindList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFindList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFindList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFindList.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFindList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gridFindList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFindList.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gridFindList.DisplayLayout.InterBandSpacing = 10;
            this.gridFindList.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFindList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridFindList.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFindList.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.AntiqueWhite;
            this.gridFindList.DisplayLayout.Override.AddRowAppearance = appearance19;
            this.gridFindList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridFindList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFindList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridFindList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFindList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.gridFindList.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridFindList.DisplayLayout.Override.CellAppearance = appearance21;
            this.gridFindList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFindList.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.Color.White;
            this.gridFindList.DisplayLayout.Override.FilterRowAppearance = appearance22;
            appearance23.BackColor = System.Drawing.Color.White;
            this.gridFindList.DisplayLayout.Override.FilterRowAppearanceActive = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFindList.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gridFindList.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.gridFindList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFindList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.gridFindList.DisplayLayout.Override.RowAppearance = appearance26;
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(242)))), ((int)(((byte)(199)))));
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.gridFindList.DisplayLayout.Override.RowSelectorAppearance = appearance27;
            this.gridFindList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFindList.DisplayLayout.Override.RowSelectorWidth = 12;
            this.gridFindList.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance28.BackColor = System.Drawing.Color.AntiqueWhite;
            appearance28.BackColor2 = System.Drawing.Color.AntiqueWhite;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.gridFindList.DisplayLayout.Override.SelectedCellAppearance = appearance28;
            this.gridFindList.DisplayLayout.Override.SelectedRowAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridFindList.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.gridFindList.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(242)))), ((int)(((byte)(199)))));
            this.gridFindList.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.gridFindList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFindList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFindList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridFindList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFindList.Location = new System.Drawing.Point(0, 134);
            this.gridFindList.mandateLastColumnName = null;
            this.gridFindList.mandateStartColumnName = null;
            this.gridFindList.Name = "gridFindList";
            this.gridFindList.Size = new System.Drawing.Size(504, 304);
            this.gridFindList.TabIndex = 602;
            this.gridFindList.Text = "ucUltraGrid1";
            this.gridFindList.Enter += new System.EventHandler(this.gridFindList_Enter);
            this.gridFindList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridFindList_KeyPress);
            this.gridFindList.Validated += new System.EventHandler(this.gridFindList_Validated);
            this.gridFindList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFindList_DoubleClickRow);
            // 
            // CNCommonList
            // 
            this.AcceptButton = this.buttonGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 438);
            this.Controls.Add(this._BaseListFormAutoHideControl);
            this.Controls.Add(this.gridFindList);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaTop);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaRight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CNCommonList";
            this.ShowInTaskbar = false;
            this.Text = "CNCommonList";
            this.Deactivate += new System.EventHandler(this.CNCommonList_Deactivate);
            this.Load += new System.EventHandler(this.CNCommonList_Load);
            this.Activated += new System.EventHandler(this.CNCommonList_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CNCommonList_KeyDown);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaRight, 0);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaLeft, 0);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaTop, 0);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaBottom, 0);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            this.Controls.SetChildIndex(this.gridFindList, 0);
            this.Controls.SetChildIndex(this._BaseListFormAutoHideControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.listformToolBar)).EndInit();
            this.panelFind.ResumeLayout(false);
            this.panelFind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFindList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public CNCommonList()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();

            // Runs after InitializeComponent because the grid must already exist for the shared
            // list styling to be applied.
            WinUI.WinUIHelper.setListGridStyle(gridFindList);
        }

        #region Events

        private void CNCommonList_Load(object sender, System.EventArgs e)
        {
            // allowViewAdv comes from the base form; when it is set, the row selector header shows
            // a column chooser button, otherwise a plain separate element.
            if (allowViewAdv)
            {
                this.gridFindList.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            }
            else if (!allowViewAdv)
            {
                this.gridFindList.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            }
            // Runs at Load rather than in the constructor, so entityID values assigned after
            // construction still decide which controls are shown.
            buildCombo();
            setControls();
        }

        private void CNCommonList_Activated(object sender, System.EventArgs e)
        {
            // When results are bound, puts the active cell, or failing that the active row, back
            // into edit mode so the grid has keyboard focus again when the form returns.
            if (this.gridFindList.DataSource != null)
            {
                if (this.gridFindList.ActiveCell != null)
                {
                    this.gridFindList.ActiveCell.Activate();
                    this.gridFindList.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                else if (this.gridFindList.ActiveRow != null)
                {
                    this.gridFindList.ActiveRow.Activate();
                    this.gridFindList.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }

        }

        private void CNCommonList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+H toggles the first control pane. Unpinning it and calling FlyIn tucks the find
            // panel away; pinning it and calling Activate and ShowAll brings it back. Handled
            // stops the key from reaching other handlers.
            if (e.KeyCode == Keys.H && e.Control)
            {
                if (this.ucDockManager1.ControlPanes[0].Pinned == true)
                {
                    this.ucDockManager1.ControlPanes[0].Pinned = false;
                    this.ucDockManager1.FlyIn();
                }
                else
                {
                    this.ucDockManager1.ControlPanes[0].Pinned = true;
                    this.ucDockManager1.ControlPanes[0].Activate();
                    this.ucDockManager1.ShowAll();
                }
                e.Handled = true;
            }
        }

        private void CNCommonList_Deactivate(object sender, System.EventArgs e)
        {
            // Hide keeps this instance, including its grid data, for the next time it is shown.
            this.Hide();
        }
        #endregion Events

       

        #region Method

        /// <summary>
        /// build location combo
        /// </summary>
        private void buildCombo()
        {
            BusinessRules.Loc locRules = new BusinessRules.Loc();
            this.cmbLocID.DisplayMember = "Name";
            this.cmbLocID.ValueMember = "ViewLocId"; 
            // The locations are those visible to the current user. getLocCondiString treats the
            // value "#ALL" as no location filter. The combo then preselects the current location.
            this.cmbLocID.DataSource = locRules.getViewLocationsByUserIDWithALL(Common.Settings.userInfo.userId);
            this.cmbLocID.Value = Common.Settings.locationInfo.locationID;
        }

        /// <summary>
        /// set ui
        /// </summary>
        private void setControls()
        {
            // entityID is compared exactly as stored here, while find() trims it and upper-cases
            // it first. Only #CNITEM makes the item code and name controls visible; every other
            // entity keeps the designer's hidden state.
            switch (this.entityID) 
            {
                case "#CNITEM":
                    labelItemCode.Visible = true;
                    txtItemCode.Visible = true;
                    labelItemName.Visible = true;
                    txtItemName.Visible = true;
                    break;
                case "#CNITEMGROUP":
                    break;
                case "#CNBILLTYPE":
                    break;
                default:
                    break;
            }
        }

        protected override void add()
        {
            base.add();

        }

        protected override bool instance()
        {
            return base.instance();
        }

        protected override void find()
        {
            // Clears every band-0 column filter so that filter-row conditions left from an earlier
            // search cannot hide rows of the new result.
            base.find();
            // Seeding with "1=1" lets every later clause start with " AND ". For example, location
            // L1 and item code A'B give "1=1 AND ConsItem.LocId ='L1' AND ConsItem.CitCode
            // ='A''B'".
            string condiString = "1=1";
            DataSet ds;

            for (int i = 0; i < this.gridFindList.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                this.gridFindList.DisplayLayout.Bands[0].ColumnFilters[i].FilterConditions.Clear();
            }

            // A null entityID becomes empty so Trim does not throw; it then falls to the default
            // case and binds an empty DataSet.
            if (entityID == null)
            {
                entityID = string.Empty;
            }

            switch (entityID.Trim().ToUpper())
            {
                case "#CNITEM":
                    condiString = getLocCondiString("ConsItem", condiString);

                    if (!string.IsNullOrEmpty(this.txtItemCode.Text))
                    {
                        // Single quotes in the typed text are doubled before the text is placed
                        // inside the quoted literal. Code and name are both exact-match
                        // conditions.
                        condiString = condiString + " AND ConsItem.CitCode ='" + this.txtItemCode.Text.Replace("'", "''") + "'";
                    }

                    if (!string.IsNullOrEmpty(this.txtItemName.Text))
                    {
                        condiString = condiString + " AND ConsItem.ItName ='" + this.txtItemName.Text.Replace("'", "''") + "'";
                    }

                    Consign.CNItem item = new Consign.CNItem();
                    ds = item.getCNItemList(condiString);
                    break;
                case "#CNITEMGROUP":
                    // Item groups are filtered on the same ConsItem table as items.
                    condiString = getLocCondiString("ConsItem", condiString);

                    Consign.CNItemGroup itemGroup = new Consign.CNItemGroup();
                    ds = itemGroup.getCNItemGroupList(condiString);
                    break;
                case "#CNBILLTYPE":
                    condiString = getLocCondiString("Allmast", condiString);
                    // Bill types are further restricted to the parent ID held in entityID1.
                    condiString = condiString + " AND Allmast.AllParentid ='" + this.entityID1.Replace("'", "''") + "'";
                    Consign.CNBillSet bill = new Consign.CNBillSet();
                    ds = bill.getCNBillTypeList(condiString);
                    break;
                case "#CONSRACK":
                    condiString = getLocCondiString("ConsRack", condiString);

                    Consign.CNRack rack = new Consign.CNRack();
                    ds = rack.getCNRackList(condiString);
                    break;
                default:
                    ds = new DataSet();
                    break;
            }

            // The column names in the next switch must match the columns returned by the matching
            // get...List call for that entity.
            this.gridFindList.DataSource = ds;
            WinUI.WinUIHelper.setGridColsAlign(gridFindList);
            
            Infragistics.Win.UltraWinGrid.ColumnsCollection columns = gridFindList.DisplayLayout.Bands[0].Columns;
            switch (entityID.Trim().ToUpper())
            {
                case "#CNITEM":
                    columns["ConsItemId"].Hidden = true;
                    columns["Un"].Hidden = true;
                    columns["Mid"].Hidden = true;

                    columns["CitCode"].Header.Caption = "Item Code";
                    columns["Itname"].Header.Caption = "Item Name";
                    break;
                case "#CNITEMGROUP":
                    columns["ConsItemId"].Hidden = true;
                    columns["Un"].Hidden = true;
                    columns["Mid"].Hidden = true;

                    columns["Itname"].Header.Caption = "Group Name";
                    break;
                case "#CNBILLTYPE":
                    columns["AllmastId"].Hidden = true;
                    break;
                case "#CONSRACK":
                    columns["ConsRackID"].Hidden = true;
                    columns["ParentId"].Hidden = true;
                    break;
                default:
                    break;
            }

            // Each search ends with FlyIn on the dock manager, the same call Ctrl+H makes when it
            // unpins the find pane.
            this.ucDockManager1.FlyIn();
            
        }

        private string getLocCondiString(string tableName,string filterCondiString)
        {
            // The clause is left unchanged when no location is selected or when "#ALL" is chosen;
            // otherwise a LocId equality on the given table is appended.
            if (this.cmbLocID.Value != null && this.cmbLocID.Value.ToString() != "#ALL")
            {
                filterCondiString = filterCondiString + " AND " + tableName +
                    ".LocId ='" + this.cmbLocID.Value.ToString().Replace("'", "''") + "'";
            }
            return filterCondiString;
        }

        protected override void nextSql(string strDisplayID)
        {
            base.nextSql(strDisplayID);

            // instance() runs before the child's properties are set. showActive is called only
            // when instance() returned false.
            bool newInstance = instance();
            childForm.displayID = strDisplayID;
            childForm.listForm = this;
            childForm.MdiParent = this.MdiParent;
            childForm.entityID = this.entityID;
            childForm.entityID1 = this.entityID1;
            childForm.entityID2 = this.entityID2;
            childForm.showPermitted();

            if (!newInstance)
            {
                childForm.showActive();
            }

            // Clearing AcceptButton stops a later Enter from starting a new search.
            this.AcceptButton = null;
        }

        /// <summary>
        /// Returns an empty string when the grid has no rows or no active row; callers skip nextSql
        /// in that case.
        /// </summary>
        private string getID()
        {
            string strID = string.Empty;

            if (this.gridFindList.Rows.Count > 0)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = this.gridFindList.ActiveRow;

                if (gridFindList.ActiveCell != null)
                {
                    this.gridFindList.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }

                if (row != null)
                {
                    // If the active row is the filter row, the row at visible index 1 is used
                    // instead, so the ID comes from a data row.
                    if (row == this.gridFindList.Rows.FilterRow)
                    {
                        if (this.gridFindList.Rows.FilterRow != null)
                        {
                            row = this.gridFindList.Rows.GetRowAtVisibleIndex(1);
                        }
                    }

                    // The ID is taken from the first cell of the row as displayed text.
                    strID = row != null ? row.Cells[0].Text : string.Empty;
                }
            }
            return strID;
        }

        private void buttonGo_Click(object sender, System.EventArgs e)
        {
            find();
            this.SelectNextControl(buttonGo, true, true, false, false);
        }

        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            // Clear resets the location to the company's ActivePHID, not the user's current
            // location preselected at load.
            this.cmbLocID.Value = Common.Settings.companyInfo.ActivePHID;
            this.txtItemCode.Text = string.Empty;
            this.txtItemName.Text = string.Empty;
        }
      
        private void gridFindList_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            string strID = getID();
            if (strID != string.Empty)
            {
                nextSql(strID);
            }
        }

        private void gridFindList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A carriage return opens the active row the same way a double-click does. It is
            // marked handled so it goes no further.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                string strID = getID();
                if (strID != string.Empty)
                {
                    nextSql(strID);
                }
            }
        }

        private void gridFindList_Enter(object sender, System.EventArgs e)
        {
            // While the grid has focus, AcceptButton is off, so Enter reaches the grid's KeyPress
            // handler instead of clicking Go.
            this.AcceptButton = null;
        }

        private void gridFindList_Validated(object sender, System.EventArgs e)
        {
            // Restores Go as the accept button once focus has left the grid.
            this.AcceptButton = this.buttonGo;
        }

        private void ucDockManager1_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
        {
            // Any pane button click ends in FlyIn.
            this.ucDockManager1.FlyIn();
        }

        private void txtItemCode_Enter(object sender, System.EventArgs e)
        {
            // Selecting all on entry lets typed text replace the previous value.
            this.txtItemCode.SelectAll();
        }

        private void txtItemName_Enter(object sender, System.EventArgs e)
        {
            this.txtItemName.SelectAll();
        }
        

        #endregion
    }
}
