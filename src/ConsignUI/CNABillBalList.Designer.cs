namespace ConsignUI
{
    partial class CNABillBalList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RefConsABillMId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ABillDt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("flag");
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonGo = new System.Windows.Forms.Button();
            this.checkBoxGridFlag = new WindowsControlLibraryInfragistic.ucCheckBoxEditor();
            this.cmbGridRefConsABillMId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.gridConsABills = new WindowsControlLibraryInfragistic.UCUltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGridRefConsABillMId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsABills)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonExit);
            this.panel1.Controls.Add(this.buttonGo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 44);
            this.panel1.TabIndex = 1;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(235, 6);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 31);
            this.buttonExit.TabIndex = 1;
            this.buttonExit.Text = "E&xit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonGo
            // 
            this.buttonGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGo.Location = new System.Drawing.Point(153, 6);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 31);
            this.buttonGo.TabIndex = 0;
            this.buttonGo.Text = "&Go/Fill";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // checkBoxGridFlag
            // 
            this.checkBoxGridFlag.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxGridFlag.Location = new System.Drawing.Point(181, 312);
            this.checkBoxGridFlag.Name = "checkBoxGridFlag";
            this.checkBoxGridFlag.Size = new System.Drawing.Size(23, 20);
            this.checkBoxGridFlag.TabIndex = 5;
            this.checkBoxGridFlag.Visible = false;
            // 
            // cmbGridRefConsABillMId
            // 
            this.cmbGridRefConsABillMId.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.cmbGridRefConsABillMId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbGridRefConsABillMId.columnSelection = true;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbGridRefConsABillMId.DisplayLayout.Appearance = appearance1;
            this.cmbGridRefConsABillMId.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cmbGridRefConsABillMId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbGridRefConsABillMId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbGridRefConsABillMId.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbGridRefConsABillMId.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cmbGridRefConsABillMId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbGridRefConsABillMId.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cmbGridRefConsABillMId.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbGridRefConsABillMId.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.CellAppearance = appearance8;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.RowAppearance = appearance11;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbGridRefConsABillMId.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cmbGridRefConsABillMId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbGridRefConsABillMId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbGridRefConsABillMId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbGridRefConsABillMId.DisplayMember = "";
            this.cmbGridRefConsABillMId.LimitToList = true;
            this.cmbGridRefConsABillMId.Location = new System.Drawing.Point(21, 312);
            this.cmbGridRefConsABillMId.Name = "cmbGridRefConsABillMId";
            this.cmbGridRefConsABillMId.Size = new System.Drawing.Size(246, 20);
            this.cmbGridRefConsABillMId.TabIndex = 4;
            this.cmbGridRefConsABillMId.TabStop = false;
            this.cmbGridRefConsABillMId.ValueMember = "";
            this.cmbGridRefConsABillMId.Visible = false;
            // 
            // gridConsABills
            // 
            this.gridConsABills.ColumnChooserClass = null;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridConsABills.DisplayLayout.Appearance = appearance13;
            this.gridConsABills.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 114;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 94;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 106;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.gridConsABills.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridConsABills.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridConsABills.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gridConsABills.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridConsABills.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gridConsABills.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridConsABills.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gridConsABills.DisplayLayout.InterBandSpacing = 10;
            this.gridConsABills.DisplayLayout.MaxColScrollRegions = 1;
            this.gridConsABills.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridConsABills.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.AntiqueWhite;
            this.gridConsABills.DisplayLayout.Override.AddRowAppearance = appearance18;
            this.gridConsABills.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridConsABills.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridConsABills.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridConsABills.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridConsABills.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.gridConsABills.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridConsABills.DisplayLayout.Override.CellAppearance = appearance20;
            this.gridConsABills.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridConsABills.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.Color.White;
            this.gridConsABills.DisplayLayout.Override.FilterRowAppearance = appearance21;
            appearance22.BackColor = System.Drawing.Color.White;
            this.gridConsABills.DisplayLayout.Override.FilterRowAppearanceActive = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gridConsABills.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gridConsABills.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gridConsABills.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridConsABills.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.gridConsABills.DisplayLayout.Override.RowAppearance = appearance25;
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(242)))), ((int)(((byte)(199)))));
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.gridConsABills.DisplayLayout.Override.RowSelectorAppearance = appearance26;
            this.gridConsABills.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridConsABills.DisplayLayout.Override.RowSelectorWidth = 12;
            this.gridConsABills.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance27.BackColor = System.Drawing.Color.AntiqueWhite;
            appearance27.BackColor2 = System.Drawing.Color.AntiqueWhite;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.ForeColor = System.Drawing.Color.Black;
            this.gridConsABills.DisplayLayout.Override.SelectedCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.Color.AntiqueWhite;
            appearance28.BackColor2 = System.Drawing.Color.AntiqueWhite;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.gridConsABills.DisplayLayout.Override.SelectedRowAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridConsABills.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.gridConsABills.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(242)))), ((int)(((byte)(199)))));
            this.gridConsABills.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.gridConsABills.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridConsABills.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridConsABills.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridConsABills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConsABills.Location = new System.Drawing.Point(0, 0);
            this.gridConsABills.mandateLastColumnName = null;
            this.gridConsABills.mandateStartColumnName = null;
            this.gridConsABills.Name = "gridConsABills";
            this.gridConsABills.Size = new System.Drawing.Size(316, 371);
            this.gridConsABills.TabIndex = 0;
            this.gridConsABills.Text = "ucUltraGrid1";
            this.gridConsABills.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridConsABills_AfterRowInsert);
            // 
            // CNABillBalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 415);
            this.Controls.Add(this.gridConsABills);
            this.Controls.Add(this.checkBoxGridFlag);
            this.Controls.Add(this.cmbGridRefConsABillMId);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CNABillBalList";
            this.Text = "Pending A-Bill List";
            this.Load += new System.EventHandler(this.CNABillBalList_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbGridRefConsABillMId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsABills)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonGo;
        private WindowsControlLibraryInfragistic.UCUltraGrid gridConsABills;
        private WindowsControlLibraryInfragistic.UCComboBox cmbGridRefConsABillMId;
        private WindowsControlLibraryInfragistic.ucCheckBoxEditor checkBoxGridFlag;
    }
}
