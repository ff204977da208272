namespace WinUI.Base_Forms
{
    partial class BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Actions");
            this.detailFormToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.txtErrorDatas = new System.Windows.Forms.TextBox();
            this.ucGroupBox1 = new WindowsControlLibraryInfragistic.UCGroupBox();
            this.cmdReset = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.detailFormtoolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSaveType = new System.Windows.Forms.Label();
            this.cmbSaveType = new WindowsControlLibraryInfragistic.UCComboBox();
            this.lblEntBy = new System.Windows.Forms.Label();
            this.lblVerified = new System.Windows.Forms.Label();
            this.lblApproved = new System.Windows.Forms.Label();
            this.lblAt = new System.Windows.Forms.Label();
            this.lblPhId = new System.Windows.Forms.Label();
            this.txtEntBy = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtVerifiedBy = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtApprovedBy = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtLocation = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.txtPhid = new WindowsControlLibraryInfragistic.UCTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).BeginInit();
            this.ucGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSaveType)).BeginInit();
            this.SuspendLayout();
            // 
            // detailFormToolBar
            // 
            this.detailFormToolBar.DockWithinContainer = this;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "Actions";
            this.detailFormToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1 });
            foreach (string key in toolKeys)
            {
                Infragistics.Win.UltraWinToolbars.ButtonTool tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(key);
                tool.SharedProps.Caption = key;
                this.detailFormToolBar.Tools.Add(tool);
                ultraToolbar1.Tools.AddTool(key);
            }
            this.detailFormToolBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.baseToolClick);
            // 
            // dock areas
            // 
            this._BaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseForm_Toolbars_Dock_Area_Left.Name = "_BaseForm_Toolbars_Dock_Area_Left";
            this._BaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.detailFormToolBar;
            this._BaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseForm_Toolbars_Dock_Area_Right.Name = "_BaseForm_Toolbars_Dock_Area_Right";
            this._BaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.detailFormToolBar;
            this._BaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseForm_Toolbars_Dock_Area_Top.Name = "_BaseForm_Toolbars_Dock_Area_Top";
            this._BaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.detailFormToolBar;
            this._BaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseForm_Toolbars_Dock_Area_Bottom.Name = "_BaseForm_Toolbars_Dock_Area_Bottom";
            this._BaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.detailFormToolBar;
            // 
            // txtErrorDatas
            // 
            this.txtErrorDatas.ForeColor = System.Drawing.Color.Red;
            this.txtErrorDatas.Multiline = true;
            this.txtErrorDatas.Name = "txtErrorDatas";
            this.txtErrorDatas.ReadOnly = true;
            this.txtErrorDatas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtErrorDatas.Visible = false;
            // 
            // ucGroupBox1
            // 
            this.ucGroupBox1.Controls.Add(this.cmdReset);
            this.ucGroupBox1.Controls.Add(this.cmdExit);
            this.ucGroupBox1.Name = "ucGroupBox1";
            this.ucGroupBox1.Size = new System.Drawing.Size(160, 32);
            this.cmdReset.Location = new System.Drawing.Point(4, 4);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(75, 23);
            this.cmdReset.Text = "&Reset";
            this.cmdReset.Click += new System.EventHandler(this.cmdReset_Click);
            this.cmdExit.Location = new System.Drawing.Point(81, 4);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(75, 23);
            this.cmdExit.Text = "E&xit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // save type and checking controls, where a screen does not place them: the save type right of the lower
            // field rows, the checking fields in the bottom strip left of Reset/Exit
            // 
            this.lblSaveType.Location = new System.Drawing.Point(340, 170);
            this.lblSaveType.Name = "lblSaveType";
            this.lblSaveType.Size = new System.Drawing.Size(58, 13);
            this.lblSaveType.Text = "Save Type";
            this.cmbSaveType.Location = new System.Drawing.Point(340, 188);
            this.cmbSaveType.Name = "cmbSaveType";
            this.cmbSaveType.Size = new System.Drawing.Size(120, 20);
            this.lblEntBy.Location = new System.Drawing.Point(1, 466);
            this.lblEntBy.Name = "lblEntBy";
            this.lblEntBy.Size = new System.Drawing.Size(60, 13);
            this.lblEntBy.Text = "Entered By";
            this.lblVerified.Location = new System.Drawing.Point(75, 466);
            this.lblVerified.Name = "lblVerified";
            this.lblVerified.Size = new System.Drawing.Size(58, 13);
            this.lblVerified.Text = "Verified By";
            this.lblApproved.Location = new System.Drawing.Point(156, 466);
            this.lblApproved.Name = "lblApproved";
            this.lblApproved.Size = new System.Drawing.Size(69, 13);
            this.lblApproved.Text = "Approved By";
            this.lblAt.Location = new System.Drawing.Point(242, 466);
            this.lblAt.Name = "lblAt";
            this.lblAt.Size = new System.Drawing.Size(17, 13);
            this.lblAt.Text = "At";
            this.lblPhId.Location = new System.Drawing.Point(292, 466);
            this.lblPhId.Name = "lblPhId";
            this.lblPhId.Size = new System.Drawing.Size(18, 13);
            this.lblPhId.Text = "PH";
            this.txtEntBy.Location = new System.Drawing.Point(1, 484);
            this.txtEntBy.Name = "txtEntBy";
            this.txtEntBy.ReadOnly = true;
            this.txtEntBy.Size = new System.Drawing.Size(74, 18);
            this.txtVerifiedBy.Location = new System.Drawing.Point(75, 484);
            this.txtVerifiedBy.Name = "txtVerifiedBy";
            this.txtVerifiedBy.ReadOnly = true;
            this.txtVerifiedBy.Size = new System.Drawing.Size(80, 18);
            this.txtApprovedBy.Location = new System.Drawing.Point(157, 484);
            this.txtApprovedBy.Name = "txtApprovedBy";
            this.txtApprovedBy.ReadOnly = true;
            this.txtApprovedBy.Size = new System.Drawing.Size(80, 18);
            this.txtLocation.Location = new System.Drawing.Point(239, 484);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(48, 18);
            this.txtPhid.Location = new System.Drawing.Point(289, 484);
            this.txtPhid.Name = "txtPhid";
            this.txtPhid.ReadOnly = true;
            this.txtPhid.Size = new System.Drawing.Size(48, 18);
            // 
            // BaseForm (not scaled here: each screen's designer scales the whole form, these controls included)
            // 
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.txtErrorDatas);
            this.Controls.Add(this.ucGroupBox1);
            this.Controls.Add(this.lblSaveType);
            this.Controls.Add(this.cmbSaveType);
            this.Controls.Add(this.lblEntBy);
            this.Controls.Add(this.lblVerified);
            this.Controls.Add(this.lblApproved);
            this.Controls.Add(this.lblAt);
            this.Controls.Add(this.lblPhId);
            this.Controls.Add(this.txtEntBy);
            this.Controls.Add(this.txtVerifiedBy);
            this.Controls.Add(this.txtApprovedBy);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtPhid);
            this.Controls.Add(this._BaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._BaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "BaseForm";
            ((System.ComponentModel.ISupportInitialize)(this.detailFormToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucGroupBox1)).EndInit();
            this.ucGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSaveType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager detailFormToolBar;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseForm_Toolbars_Dock_Area_Left;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseForm_Toolbars_Dock_Area_Right;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseForm_Toolbars_Dock_Area_Top;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseForm_Toolbars_Dock_Area_Bottom;
        protected System.Windows.Forms.TextBox txtErrorDatas;
        protected WindowsControlLibraryInfragistic.UCGroupBox ucGroupBox1;
        protected System.Windows.Forms.Button cmdReset;
        protected System.Windows.Forms.Button cmdExit;
        protected System.Windows.Forms.ToolTip detailFormtoolTip1;
        protected System.Windows.Forms.Label lblSaveType;
        protected WindowsControlLibraryInfragistic.UCComboBox cmbSaveType;
        protected System.Windows.Forms.Label lblEntBy;
        protected System.Windows.Forms.Label lblVerified;
        protected System.Windows.Forms.Label lblApproved;
        protected System.Windows.Forms.Label lblAt;
        protected System.Windows.Forms.Label lblPhId;
        protected WindowsControlLibraryInfragistic.UCTextEditor txtEntBy;
        protected WindowsControlLibraryInfragistic.UCTextEditor txtVerifiedBy;
        protected WindowsControlLibraryInfragistic.UCTextEditor txtApprovedBy;
        protected WindowsControlLibraryInfragistic.UCTextEditor txtLocation;
        protected WindowsControlLibraryInfragistic.UCTextEditor txtPhid;
    }
}
