/*
 * Implements a search list for consignment vouchers, where the base-class entityID picks which of
 * two voucher lists is queried. The user fills a find panel with location, date range, number,
 * account reference and sub-account, then Go calls find. find builds an AND-joined SQL condition
 * from those fields, binds the returned list to gridFindList and renames its columns.
 * Double-clicking a row or pressing Enter on it takes the row's first cell as an ID and passes it
 * to nextSql, which configures the base-class childForm. AcceptButton switches between Go and null
 * as focus enters and leaves the grid, so Enter either searches or opens a row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;

using WinUI;
using WinUI.Base_Forms;
using Common;

namespace ConsignUI
{
    public class CNTranCommonList : BaseListForm
    {
        private System.ComponentModel.IContainer components;
        private WindowsControlLibraryInfragistic.UCDockManager ucDockManager1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _BaseListFormAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BaseListFormUnpinnedTabAreaRight;
        private System.Windows.Forms.Panel panelFind;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds the location filter; the value "#ALL" or null adds no location clause in
        /// getLocCondiString.
        /// </summary>
        private WindowsControlLibraryInfragistic.UCComboBox cmbLocID;
        private System.Windows.Forms.Button buttonGo;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private WindowsControlLibraryInfragistic.UCUltraGrid gridFindList;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Matched exactly against BillNo when not empty, with single quotes doubled.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxBillNo;
        private System.Windows.Forms.Label label2;
        private WindowsControlLibraryInfragistic.UCDateTimeEditor dateTimeEditorTo;
        private WindowsControlLibraryInfragistic.UCDateTimeEditor dateTimeEditorFrom;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Depends on acList1: it is cleared whenever acList1's text changes, and its search prefix
        /// is copied from acList1 on entry.
        /// </summary>
        private WinUI.Admin_Controls.SubAcno subAcno1;
        private System.Windows.Forms.Label label6;
        private WinUI.Admin_Controls.AcList acList1;
        private System.Windows.Forms.Label label5;

        public CNTranCommonList()
        {
            // Must run first, because gridFindList only exists once InitializeComponent has
            // created it.
            InitializeComponent();

            WinUIHelper.setListGridStyle(gridFindList);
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
        /// Places panelFind inside dockableWindow1 as the only control pane of ucDockManager1,
        /// which KeyDown reaches as ControlPanes[0]. It also wires every event handler below and
        /// makes buttonGo the AcceptButton.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CNTranCommonList));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("ed6041f1-8b08-4a4b-8925-373a060b55fa"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("2fe8e549-5e21-4d75-ac9e-232376c00a2c"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("ed6041f1-8b08-4a4b-8925-373a060b55fa"), -1);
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
            this.subAcno1 = new WinUI.Admin_Controls.SubAcno();
            this.label6 = new System.Windows.Forms.Label();
            this.acList1 = new WinUI.Admin_Controls.AcList();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxBillNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimeEditorTo = new WindowsControlLibraryInfragistic.UCDateTimeEditor();
            this.dateTimeEditorFrom = new WindowsControlLibraryInfragistic.UCDateTimeEditor();
            this.label1 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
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
            this.panelFind.Controls.Add(this.subAcno1);
            this.panelFind.Controls.Add(this.label6);
            this.panelFind.Controls.Add(this.acList1);
            this.panelFind.Controls.Add(this.label5);
            this.panelFind.Controls.Add(this.label7);
            this.panelFind.Controls.Add(this.textBoxBillNo);
            this.panelFind.Controls.Add(this.label2);
            this.panelFind.Controls.Add(this.dateTimeEditorTo);
            this.panelFind.Controls.Add(this.dateTimeEditorFrom);
            this.panelFind.Controls.Add(this.label1);
            this.panelFind.Controls.Add(this.buttonClear);
            this.panelFind.Controls.Add(this.label3);
            this.panelFind.Controls.Add(this.cmbLocID);
            this.panelFind.Controls.Add(this.buttonGo);
            this.panelFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFind.Location = new System.Drawing.Point(0, 21);
            this.panelFind.Name = "panelFind";
            this.panelFind.Size = new System.Drawing.Size(545, 108);
            this.panelFind.TabIndex = 510;
            // 
            // subAcno1
            // 
            this.subAcno1.Location = new System.Drawing.Point(76, 82);
            this.subAcno1.Name = "subAcno1";
            this.subAcno1.Size = new System.Drawing.Size(194, 22);
            this.subAcno1.subAcnoValue = null;
            this.subAcno1.TabIndex = 11;
            this.subAcno1.Enter += new System.EventHandler(this.subAcno1_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "A/c.No.";
            // 
            // acList1
            // 
            this.acList1.aclistValue = null;
            this.acList1.Location = new System.Drawing.Point(76, 55);
            this.acList1.Name = "acList1";
            this.acList1.Size = new System.Drawing.Size(221, 22);
            this.acList1.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "A/c.Ref";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(304, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "No.";
            // 
            // textBoxBillNo
            // 
            this.textBoxBillNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBillNo.Location = new System.Drawing.Point(333, 30);
            this.textBoxBillNo.Name = "textBoxBillNo";
            this.textBoxBillNo.Size = new System.Drawing.Size(117, 21);
            this.textBoxBillNo.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "To";
            // 
            // dateTimeEditorTo
            // 
            this.dateTimeEditorTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.dateTimeEditorTo.Location = new System.Drawing.Point(200, 30);
            this.dateTimeEditorTo.Name = "dateTimeEditorTo";
            this.dateTimeEditorTo.Size = new System.Drawing.Size(95, 20);
            this.dateTimeEditorTo.TabIndex = 5;
            this.dateTimeEditorTo.Enter += new System.EventHandler(this.dateTimeEditorTo_Enter);
            // 
            // dateTimeEditorFrom
            // 
            this.dateTimeEditorFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.dateTimeEditorFrom.Location = new System.Drawing.Point(77, 30);
            this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
            this.dateTimeEditorFrom.Size = new System.Drawing.Size(95, 20);
            this.dateTimeEditorFrom.TabIndex = 3;
            this.dateTimeEditorFrom.Enter += new System.EventHandler(this.dateTimeEditorFrom_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Date Range";
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(458, 5);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(84, 23);
            this.buttonClear.TabIndex = 13;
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
            this.label3.TabIndex = 0;
            this.label3.Text = "Location";
            // 
            // cmbLocID
            // 
            this.cmbLocID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLocID.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.cmbLocID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbLocID.columnSelection = true;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbLocID.DisplayLayout.Appearance = appearance1;
            this.cmbLocID.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            this.cmbLocID.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbLocID.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbLocID.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbLocID.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbLocID.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cmbLocID.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbLocID.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cmbLocID.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbLocID.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbLocID.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbLocID.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cmbLocID.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbLocID.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cmbLocID.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbLocID.DisplayLayout.Override.CellAppearance = appearance8;
            this.cmbLocID.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbLocID.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbLocID.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbLocID.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cmbLocID.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbLocID.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cmbLocID.DisplayLayout.Override.RowAppearance = appearance11;
            this.cmbLocID.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbLocID.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbLocID.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbLocID.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cmbLocID.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbLocID.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbLocID.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbLocID.DisplayMember = "";
            this.cmbLocID.LimitToList = true;
            this.cmbLocID.Location = new System.Drawing.Point(77, 5);
            this.cmbLocID.Name = "cmbLocID";
            this.cmbLocID.Size = new System.Drawing.Size(373, 20);
            this.cmbLocID.TabIndex = 1;
            this.cmbLocID.ValueMember = "";
            // 
            // buttonGo
            // 
            this.buttonGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGo.Location = new System.Drawing.Point(458, 35);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(84, 69);
            this.buttonGo.TabIndex = 12;
            this.buttonGo.Text = "&Go";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // ucDockManager1
            // 
            dockableControlPane1.Control = this.panelFind;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 27, 504, 81);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Ctrl+H(Expand/Hide)";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(545, 129);
            this.ucDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ucDockManager1.HostControl = this;
            this.ucDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;
            this.ucDockManager1.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.ucDockManager1_AfterPaneButtonClick);
            // 
            // _BaseListFormUnpinnedTabAreaLeft
            // 
            this._BaseListFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._BaseListFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseListFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 27);
            this._BaseListFormUnpinnedTabAreaLeft.Name = "_BaseListFormUnpinnedTabAreaLeft";
            this._BaseListFormUnpinnedTabAreaLeft.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 461);
            this._BaseListFormUnpinnedTabAreaLeft.TabIndex = 505;
            // 
            // _BaseListFormUnpinnedTabAreaRight
            // 
            this._BaseListFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._BaseListFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseListFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(545, 27);
            this._BaseListFormUnpinnedTabAreaRight.Name = "_BaseListFormUnpinnedTabAreaRight";
            this._BaseListFormUnpinnedTabAreaRight.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 461);
            this._BaseListFormUnpinnedTabAreaRight.TabIndex = 506;
            // 
            // _BaseListFormUnpinnedTabAreaTop
            // 
            this._BaseListFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._BaseListFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseListFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 27);
            this._BaseListFormUnpinnedTabAreaTop.Name = "_BaseListFormUnpinnedTabAreaTop";
            this._BaseListFormUnpinnedTabAreaTop.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(545, 0);
            this._BaseListFormUnpinnedTabAreaTop.TabIndex = 507;
            // 
            // _BaseListFormUnpinnedTabAreaBottom
            // 
            this._BaseListFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._BaseListFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseListFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 488);
            this._BaseListFormUnpinnedTabAreaBottom.Name = "_BaseListFormUnpinnedTabAreaBottom";
            this._BaseListFormUnpinnedTabAreaBottom.Owner = this.ucDockManager1;
            this._BaseListFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(545, 0);
            this._BaseListFormUnpinnedTabAreaBottom.TabIndex = 508;
            // 
            // _BaseListFormAutoHideControl
            // 
            this._BaseListFormAutoHideControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseListFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._BaseListFormAutoHideControl.Name = "_BaseListFormAutoHideControl";
            this._BaseListFormAutoHideControl.Owner = this.ucDockManager1;
            this._BaseListFormAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._BaseListFormAutoHideControl.TabIndex = 509;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 27);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ucDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(545, 134);
            this.windowDockingArea1.TabIndex = 511;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.panelFind);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ucDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(545, 129);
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
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFindList.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFindList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gridFindList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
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
            this.gridFindList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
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
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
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
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Rectangular;
            this.gridFindList.DisplayLayout.Override.RowSelectorAppearance = appearance27;
            this.gridFindList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFindList.DisplayLayout.Override.RowSelectorWidth = 12;
            this.gridFindList.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance28.BackColor = System.Drawing.Color.AntiqueWhite;
            appearance28.BackColor2 = System.Drawing.Color.AntiqueWhite;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
            this.gridFindList.Location = new System.Drawing.Point(0, 161);
            this.gridFindList.mandateLastColumnName = null;
            this.gridFindList.mandateStartColumnName = null;
            this.gridFindList.Name = "gridFindList";
            this.gridFindList.Size = new System.Drawing.Size(545, 327);
            this.gridFindList.TabIndex = 603;
            this.gridFindList.Text = "ucUltraGrid1";
            this.gridFindList.Enter += new System.EventHandler(this.gridFindList_Enter);
            this.gridFindList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridFindList_KeyPress);
            this.gridFindList.Validated += new System.EventHandler(this.gridFindList_Validated);
            this.gridFindList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFindList_DoubleClickRow);
            // 
            // CNTranCommonList
            // 
            this.AcceptButton = this.buttonGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 488);
            this.Controls.Add(this._BaseListFormAutoHideControl);
            this.Controls.Add(this.gridFindList);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaTop);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._BaseListFormUnpinnedTabAreaRight);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CNTranCommonList";
            this.ShowInTaskbar = false;
            this.Text = "CNTranCommonList";
            this.Deactivate += new System.EventHandler(this.CNTranCommonList_Deactivate);
            this.Load += new System.EventHandler(this.CNTranCommonList_Load);
            this.Activated += new System.EventHandler(this.CNTranCommonList_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CNTranCommonList_KeyDown);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaRight, 0);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaLeft, 0);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaBottom, 0);
            this.Controls.SetChildIndex(this._BaseListFormUnpinnedTabAreaTop, 0);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            this.Controls.SetChildIndex(this.gridFindList, 0);
            this.Controls.SetChildIndex(this._BaseListFormAutoHideControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.listformToolBar)).EndInit();
            this.panelFind.ResumeLayout(false);
            this.panelFind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLocID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFindList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Form Events
        private void CNTranCommonList_Load(object sender, EventArgs e)
        {
            // The column-chooser button in the row selector header is offered only when the
            // base-class allowViewAdv flag is set.
            if (allowViewAdv)
            {
                gridFindList.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
            }
            else if (!allowViewAdv)
            {
                gridFindList.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            }
            // Subscribes to acList1's first child control rather than to acList1, so typed text
            // changes also reach acList1_TextChanged.
            this.acList1.Controls[0].TextChanged += new System.EventHandler(this.acList1_TextChanged);
            buildCombo();
            setControls();
        }

        private void acList1_TextChanged(object sender, System.EventArgs e)
        {
                // A sub-account selected under an earlier account reference would otherwise be
                // combined with the new reference in find.
                subAcno1.subAcnoValue = null;
        }

        private void CNTranCommonList_Activated(object sender, EventArgs e)
        {
            
            // Re-activating the current cell or row and leaving edit mode returns the grid to a
            // non-editing state whenever the form regains focus.
            if (gridFindList.DataSource != null)
            {
                if (gridFindList.ActiveCell != null)
                {
                    gridFindList.ActiveCell.Activate();
                    gridFindList.PerformAction(UltraGridAction.ExitEditMode);
                }
                else if (gridFindList.ActiveRow != null)
                {
                    gridFindList.ActiveRow.Activate();
                    gridFindList.PerformAction(UltraGridAction.ExitEditMode);

                }
            }
        }

        private void CNTranCommonList_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.H) && e.Control)
            {
                // If pinned, the pane is unpinned and flown in to auto-hide; otherwise it is
                // pinned, activated and shown. Handled stops Ctrl+H going further.
                if (ucDockManager1.ControlPanes[0].Pinned)
                {
                    ucDockManager1.ControlPanes[0].Pinned = false;
                    ucDockManager1.FlyIn();
                }
                else
                {
                    ucDockManager1.ControlPanes[0].Pinned = true;
                    ucDockManager1.ControlPanes[0].Activate();

                    ucDockManager1.ShowAll();
                }
                e.Handled = true;
            }
        }

        private void CNTranCommonList_Deactivate(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form keeps its criteria and last results.
            Hide();
        }
        #endregion Form Events

        #region Methods
        private void buildCombo()
        {
            BusinessRules.Loc _loc = new BusinessRules.Loc();
            // Display and value members are set before DataSource so the binding uses them; the
            // initial value is the user's current location.
            cmbLocID.DisplayMember = "Name";
            cmbLocID.ValueMember = "ViewLocId";
            cmbLocID.DataSource = _loc.getViewLocationsByUserIDWithALL(Settings.userInfo.userId);
            cmbLocID.Value = Settings.locationInfo.locationID;

            acList1.setAcListCombo("SHARE");
        }

        private void setControls()
        {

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
            // Column filters on band 0 are cleared so filter-row entries from an earlier search
            // cannot hide rows of the new result.
            base.find();
            string condiString = "1=1";
            //remove all the filter condition
            for (int i = 0; i < gridFindList.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gridFindList.DisplayLayout.Bands[0].ColumnFilters[i].FilterConditions.Clear();
            }
            if (entityID == null)
            {
                // A null entityID becomes "" so Trim does not throw; it then falls to the default
                // case and an empty DataSet is bound.
                entityID = "";
            }
            switch (entityID.Trim().ToUpper())
            {
                #region A/B  Bill
                case "#AQ386":
                    // Example: location "L1", no dates, number O'K gives "ConsABillM.VcTypeId
                    // ='#AQ386' AND ConsABillM.LocId ='L1' AND ConsABillM.BillNo ='O''K'".
                    condiString = "ConsABillM.VcTypeId ='#AQ386'";
                    condiString = getLocCondiString("ConsABillM", condiString);
                    condiString = getDateCondiString("ConsABillM", "Dt", condiString);
                    if (!String.IsNullOrEmpty(textBoxBillNo.Text))
                    {
                        condiString = condiString + " AND ConsABillM.BillNo ='" + textBoxBillNo.Text.Replace("'", "''") + "'";
                    }
                    if (acList1.aclistValue != null && acList1.aclistValue != DBNull.Value && acList1.aclistValue.ToString() != string.Empty)
                    {
                        condiString = condiString + " AND ConsABillM.AcmastId ='" + acList1.aclistValue.ToString().Replace("'", "''") + "'";
                    }
                    if (subAcno1.subAcnoValue != null && subAcno1.subAcnoValue != DBNull.Value && subAcno1.subAcnoValue.ToString() != string.Empty)
                    {
                        condiString = condiString + " AND ConsABillM.AcSubId ='" + subAcno1.subAcnoValue.ToString().Replace("'", "''") + "'";
                    }
                    Consign.CNABill _CNABill = new Consign.CNABill();
                    gridFindList.DataSource = _CNABill.getABillList(condiString);
                    break;
                #endregion

                #region D/N Note
                case "#AQ387":
                    // Same clauses as the other case; only the voucher type and the business class
                    // that runs the query differ.
                    condiString = "ConsABillM.VcTypeId ='#AQ387'";                    
                    condiString = getLocCondiString("ConsABillM", condiString);
                    condiString = getDateCondiString("ConsABillM", "Dt", condiString);
                    if (!String.IsNullOrEmpty(textBoxBillNo.Text))
                    {
                        condiString = condiString + " AND ConsABillM.BillNo ='" + textBoxBillNo.Text.Replace("'", "''") + "'";
                    }
                    if (acList1.aclistValue != null && acList1.aclistValue != DBNull.Value && acList1.aclistValue.ToString() != string.Empty)
                    {
                        condiString = condiString + " AND ConsABillM.AcmastId ='" + acList1.aclistValue.ToString().Replace("'", "''") + "'";
                    }
                    if (subAcno1.subAcnoValue != null && subAcno1.subAcnoValue != DBNull.Value && subAcno1.subAcnoValue.ToString() != string.Empty)
                    {
                        condiString = condiString + " AND ConsABillM.AcSubId ='" + subAcno1.subAcnoValue.ToString().Replace("'", "''") + "'";
                    }
                    Consign.CNDNote _CNDNote = new Consign.CNDNote();
                    gridFindList.DataSource = _CNDNote.getDNoteList(condiString);
                    break;
                #endregion

                default:
                    // An empty DataSet leaves the grid without rows; the second switch then
                    // changes no columns.
                    gridFindList.DataSource = new DataSet();
                    break;
            }

            WinUIHelper.setGridColsAlign(gridFindList);

            ColumnsCollection gridCol = gridFindList.DisplayLayout.Bands[0].Columns;
           
            // Both lists are read with the same ConsABillM column names; only the captions differ
            // per voucher type.
            switch (entityID.Trim().ToUpper())
            {
                #region A/B  Bill
                case "#AQ386":

                    gridCol["ConsABillMID"].Hidden = true;
                    gridCol["Dt"].Header.Caption = "A-Bill Date";
                    gridCol["BillNO"].Header.Caption = "A-Bill No.";
                    gridCol["Name"].Header.Caption = "Goods Holder Name";
                    break;
                #endregion

                #region D/N Note
                case "#AQ387":
                    gridCol["ConsABillMID"].Hidden = true;
                    gridCol["Dt"].Header.Caption = "D-Note Date";
                    gridCol["BillNO"].Header.Caption = "D-Note No.";
                    gridCol["Name"].Header.Caption = "Goods Holder Name";
                    break;
                #endregion

                default:
                    break;
            }
            //这个fly in,如果有新数据的话，让grid排在上面
            ucDockManager1.FlyIn();
        }

        private String getLocCondiString(String tableName, String filterCondiString)
        {
            // Example: value "L1" appends " AND ConsABillM.LocId ='L1'"; "#ALL" or null returns
            // the input unchanged.
            if (cmbLocID.Value != null && cmbLocID.Value.ToString() != "#ALL")
            {
                filterCondiString = filterCondiString + " AND " +
                    tableName + ".LocId ='" + cmbLocID.Value + "'";
            }
            return filterCondiString;
        }

        private String getDateCondiString(String tableName, String fieldName, String filterCondiString)
        {
            // Each bound is optional and inclusive. With only From set, just the >= clause is
            // added; with neither, the input is returned unchanged.
            if (dateTimeEditorFrom.Value != null)
            {
                filterCondiString = filterCondiString + " AND " +
                    tableName + "." + fieldName + ">='" + Utility.CleanDate(dateTimeEditorFrom.Value.ToString()) + "'";
            }
            if (dateTimeEditorTo.Value != null)
            {
                filterCondiString = filterCondiString + " AND " +
                    tableName + "." + fieldName + "<='" + Utility.CleanDate(dateTimeEditorTo.Value.ToString()) + "'";
            }
            return filterCondiString;
        }

        protected override void nextSql(string strDisplayID)
        {
            base.nextSql(strDisplayID);
            // instance() reports whether a new child form was created; showActive is called only
            // when an existing one is reused.
            bool newInstance = instance();
            childForm.displayID = strDisplayID;
            childForm.listForm = this;
            childForm.MdiParent = this.MdiParent;
            childForm.entityID = entityID;
            childForm.entityID1 = entityID1;
            childForm.entityID2 = entityID2;
            childForm.showPermitted();
            if (newInstance == false) childForm.showActive();
            // Clears AcceptButton so Enter no longer triggers Go; gridFindList_Validated sets it
            // back.
            this.AcceptButton = null;
        }

        private string getID()
        {
            string strID = string.Empty;
            // Returns the first cell's text of the active row, or an empty string when the grid
            // has no rows or no active row.
            if (gridFindList.Rows.Count > 0)
            {
                UltraGridRow row = gridFindList.ActiveRow;
                if (gridFindList.ActiveCell != null)
                {
                    // Ends any open edit before the row's cell text is read.
                    gridFindList.PerformAction(UltraGridAction.ExitEditMode);
                }
                if (row != null)
                {
                    // When the filter row is active, the row at visible index 1 is used instead,
                    // which is the first row after the filter row.
                    if (row == gridFindList.Rows.FilterRow)
                    {
                        if (gridFindList.Rows.FilterRow != null) row = gridFindList.Rows.GetRowAtVisibleIndex(1);
                    }
                    strID = row != null ? row.Cells[0].Text : string.Empty;
                }
            }
            return strID;
        }
        #endregion

        #region Control Events

        private void buttonGo_Click(object sender, EventArgs e)
        {
            find();
            // Moves focus forward from Go to the next tab stop, without entering nested controls
            // and without wrapping.
            this.SelectNextControl(buttonGo, true, true, false, false);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Resets the location to the company's ActivePHID setting, and empties the dates,
            // number, account reference and sub-account.
            cmbLocID.Value = Common.Settings.companyInfo.ActivePHID;
            dateTimeEditorFrom.Value = null;
            dateTimeEditorTo.Value = null;
            textBoxBillNo.Text = string.Empty;
            acList1.aclistValue = null;
            subAcno1.subAcnoValue = null;
        }

        private void gridFindList_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // An empty ID, from no rows or no active row, opens nothing.
            string strID = getID();
            if (strID != string.Empty)
            {
                nextSql(strID);
            }
        }

        private void gridFindList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking Enter handled keeps it from going on to other handlers; it then follows
                // the same path as a double-click.
                e.Handled = true;
                string strID = getID();
                if (strID != string.Empty)
                {
                    nextSql(strID);
                }
            }
        }

        private void gridFindList_Enter(object sender, EventArgs e)
        {
            // Without this, Enter inside the grid would click Go instead of opening the active
            // row.
            this.AcceptButton = null;
        }

        private void gridFindList_Validated(object sender, EventArgs e)
        {
            this.AcceptButton = buttonGo;
        }

        private void ucDockManager1_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
        {
            ucDockManager1.FlyIn();
        }

        #endregion

        private void subAcno1_Enter(object sender, EventArgs e)
        {
            // The sub-account search is limited by the chosen account reference; an empty prefix
            // is used when there is none.
            if (acList1.aclistValue == null || acList1.aclistValue == DBNull.Value)
            {
                subAcno1.searchPfix = String.Empty;
            }
            else
            {
                subAcno1.searchPfix = acList1.aclistValue.ToString();
            }
        }

        #region dateTimeEditor Enter
        private void dateTimeEditorFrom_Enter(object sender, EventArgs e)
        {
            // Selecting the whole date on entry lets typed input replace it.
            dateTimeEditorFrom.SelectAll();
        }

        private void dateTimeEditorTo_Enter(object sender, EventArgs e)
        {
            dateTimeEditorTo.SelectAll();
        }
        #endregion
    }
}
