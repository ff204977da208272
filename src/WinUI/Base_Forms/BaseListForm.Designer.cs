namespace WinUI.Base_Forms
{
    partial class BaseListForm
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ListActions");
            this.listformToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseListForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseListForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseListForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseListForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.listformToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // listformToolBar
            // 
            this.listformToolBar.DockWithinContainer = this;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "ListActions";
            this.listformToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1 });
            foreach (string key in new string[] { "Add", "Find", "Exit" })
            {
                Infragistics.Win.UltraWinToolbars.ButtonTool tool = new Infragistics.Win.UltraWinToolbars.ButtonTool(key);
                tool.SharedProps.Caption = key;
                this.listformToolBar.Tools.Add(tool);
                ultraToolbar1.Tools.AddTool(key);
            }
            this.listformToolBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.listToolClick);
            // 
            // dock areas
            // 
            this._BaseListForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseListForm_Toolbars_Dock_Area_Left.Name = "_BaseListForm_Toolbars_Dock_Area_Left";
            this._BaseListForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.listformToolBar;
            this._BaseListForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseListForm_Toolbars_Dock_Area_Right.Name = "_BaseListForm_Toolbars_Dock_Area_Right";
            this._BaseListForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.listformToolBar;
            this._BaseListForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseListForm_Toolbars_Dock_Area_Top.Name = "_BaseListForm_Toolbars_Dock_Area_Top";
            this._BaseListForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.listformToolBar;
            this._BaseListForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseListForm_Toolbars_Dock_Area_Bottom.Name = "_BaseListForm_Toolbars_Dock_Area_Bottom";
            this._BaseListForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.listformToolBar;
            // 
            // BaseListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this._BaseListForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseListForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseListForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._BaseListForm_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.Name = "BaseListForm";
            ((System.ComponentModel.ISupportInitialize)(this.listformToolBar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager listformToolBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseListForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseListForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseListForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseListForm_Toolbars_Dock_Area_Bottom;
    }
}
