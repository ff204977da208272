using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
namespace ConsignUI
{
    partial class CNItemGroupDetail
    {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBase1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBase2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBase3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBase4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelItName = new System.Windows.Forms.Label();
            this.txtItName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.cmbItParentId = new WindowsControlLibraryInfragistic.UCComboBox();
            this.txtItNameK = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.labelItParentId = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).BeginInit();
            this.ucGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifiedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItParentId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItNameK)).BeginInit();
            this.SuspendLayout();
            // 
            // txtErrorDatas
            // 
            this.txtErrorDatas.Location = new System.Drawing.Point(0, 176);
            this.txtErrorDatas.Size = new System.Drawing.Size(195, 48);
            // 
            // _BaseForm_Toolbars_Dock_Area_Left
            // 
            this._BaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._BaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 203);
            // 
            // _BaseForm_Toolbars_Dock_Area_Right
            // 
            this._BaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(435, 27);
            this._BaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 203);
            // 
            // _BaseForm_Toolbars_Dock_Area_Top
            // 
            this._BaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(435, 27);
            // 
            // _BaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._BaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 230);
            this._BaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(435, 0);
            // 
            // detailFormToolBar
            // 
            this.detailFormToolBar.MenuSettings.ForceSerialization = true;
            this.detailFormToolBar.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            // 
            // ucGroupBox1
            // 
            this.ucGroupBox1.Location = new System.Drawing.Point(198, 188);
            this.ucGroupBox1.TabIndex = 7;
            // 
            // cmdExit
            // 
            this.detailFormtoolTip1.SetToolTip(this.cmdExit, "Exit from the Screen");
            // 
            // txtEntBy
            // 
            this.txtEntBy.Location = new System.Drawing.Point(1, 276);
            this.txtEntBy.Size = new System.Drawing.Size(74, 18);
            // 
            // txtVerifiedBy
            // 
            this.txtVerifiedBy.Location = new System.Drawing.Point(75, 276);
            this.txtVerifiedBy.Size = new System.Drawing.Size(80, 18);
            // 
            // txtApprovedBy
            // 
            this.txtApprovedBy.Location = new System.Drawing.Point(157, 276);
            this.txtApprovedBy.Size = new System.Drawing.Size(80, 18);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(239, 276);
            this.txtLocation.Size = new System.Drawing.Size(48, 18);
            // 
            // cmdReset
            // 
            this.detailFormtoolTip1.SetToolTip(this.cmdReset, "Reset Data");
            // 
            // lblEntBy
            // 
            this.lblEntBy.Location = new System.Drawing.Point(1, 257);
            this.lblEntBy.Size = new System.Drawing.Size(60, 13);
            // 
            // lblVerified
            // 
            this.lblVerified.Location = new System.Drawing.Point(75, 257);
            this.lblVerified.Size = new System.Drawing.Size(58, 13);
            // 
            // lblApproved
            // 
            this.lblApproved.Location = new System.Drawing.Point(156, 257);
            this.lblApproved.Size = new System.Drawing.Size(69, 13);
            // 
            // lblAt
            // 
            this.lblAt.Location = new System.Drawing.Point(242, 257);
            this.lblAt.Size = new System.Drawing.Size(17, 13);
            // 
            // lblPhId
            // 
            this.lblPhId.Location = new System.Drawing.Point(292, 257);
            this.lblPhId.Size = new System.Drawing.Size(18, 13);
            // 
            // txtPhid
            // 
            this.txtPhid.Location = new System.Drawing.Point(289, 276);
            this.txtPhid.Size = new System.Drawing.Size(48, 18);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 167);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 63);
            this.panel1.TabIndex = 6;
            // 
            // labelItName
            // 
            this.labelItName.AutoSize = true;
            this.labelItName.Location = new System.Drawing.Point(8, 48);
            this.labelItName.Name = "labelItName";
            this.labelItName.Size = new System.Drawing.Size(91, 13);
            this.labelItName.TabIndex = 0;
            this.labelItName.Text = "Item Group Name";
            // 
            // txtItName
            // 
            this.txtItName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtItName.AutoSize = true;
            this.txtItName.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItName.Location = new System.Drawing.Point(121, 44);
            this.txtItName.Name = "txtItName";
            this.txtItName.Size = new System.Drawing.Size(307, 20);
            this.txtItName.TabIndex = 1;
            // 
            // cmbItParentId
            // 
            this.cmbItParentId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbItParentId.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.cmbItParentId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbItParentId.columnSelection = true;
            appearanceBase1.BackColor = System.Drawing.SystemColors.Window;
            appearanceBase1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbItParentId.DisplayLayout.Appearance = appearanceBase1;
            this.cmbItParentId.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand4.ColHeadersVisible = false;
            this.cmbItParentId.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmbItParentId.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbItParentId.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearanceBase2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearanceBase2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceBase2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearanceBase2.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbItParentId.DisplayLayout.GroupByBox.Appearance = appearanceBase2;
            appearanceBase3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbItParentId.DisplayLayout.GroupByBox.BandLabelAppearance = appearanceBase3;
            this.cmbItParentId.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbItParentId.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.cmbItParentId.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbItParentId.DisplayLayout.MaxRowScrollRegions = 1;
            appearanceBase4.BackColor = System.Drawing.SystemColors.Window;
            appearanceBase4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbItParentId.DisplayLayout.Override.ActiveCellAppearance = appearanceBase4;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbItParentId.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.cmbItParentId.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbItParentId.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.cmbItParentId.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbItParentId.DisplayLayout.Override.CellAppearance = appearance13;
            this.cmbItParentId.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbItParentId.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbItParentId.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlign = Infragistics.Win.HAlign.Left;
            this.cmbItParentId.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.cmbItParentId.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbItParentId.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.cmbItParentId.DisplayLayout.Override.RowAppearance = appearance16;
            this.cmbItParentId.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.cmbItParentId.DisplayLayout.Override.RowSpacingAfter = 0;
            this.cmbItParentId.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbItParentId.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.cmbItParentId.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbItParentId.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbItParentId.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbItParentId.DisplayMember = "";
            this.cmbItParentId.LimitToList = true;
            this.cmbItParentId.Location = new System.Drawing.Point(121, 131);
            this.cmbItParentId.Name = "cmbItParentId";
            this.cmbItParentId.Size = new System.Drawing.Size(307, 20);
            this.cmbItParentId.TabIndex = 5;
            this.cmbItParentId.ValueMember = "";
            // 
            // txtItNameK
            // 
            this.txtItNameK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtItNameK.AutoSize = true;
            this.txtItNameK.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.txtItNameK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItNameK.Location = new System.Drawing.Point(121, 83);
            this.txtItNameK.Name = "txtItNameK";
            this.txtItNameK.Size = new System.Drawing.Size(307, 29);
            this.txtItNameK.TabIndex = 3;
            this.detailFormtoolTip1.SetToolTip(this.txtItNameK, "General Ledger Account Head Name In Kannada Language");
            this.txtItNameK.Leave += new System.EventHandler(this.txtItNameK_Leave);
            this.txtItNameK.Enter += new System.EventHandler(this.txtItNameK_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "Item Group Name (Kannada)";
            // 
            // labelItParentId
            // 
            this.labelItParentId.AutoSize = true;
            this.labelItParentId.Location = new System.Drawing.Point(8, 135);
            this.labelItParentId.Name = "labelItParentId";
            this.labelItParentId.Size = new System.Drawing.Size(61, 13);
            this.labelItParentId.TabIndex = 4;
            this.labelItParentId.Text = "Main Group";
            // 
            // CNItemGroupDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 230);
            this.Controls.Add(this.labelItParentId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtItNameK);
            this.Controls.Add(this.txtItName);
            this.Controls.Add(this.labelItName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbItParentId);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(443, 264);
            this.Name = "CNItemGroupDetail";
            this.ShowInTaskbar = false;
            this.Text = "Consign Item Group Master";
            this.Load += new System.EventHandler(this.CNItemGroupDetail_Load);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.cmbItParentId, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.labelItName, 0);
            this.Controls.SetChildIndex(this.txtItName, 0);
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
            this.Controls.SetChildIndex(this.txtItNameK, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.labelItParentId, 0);
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).EndInit();
            this.ucGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEntBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifiedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItParentId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItNameK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelItName;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItName;
        private WindowsControlLibraryInfragistic.UCComboBox cmbItParentId;
        private WindowsControlLibraryInfragistic.UCTextEditor txtItNameK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelItParentId;
    }
}
