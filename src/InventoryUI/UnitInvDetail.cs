/*
 * A dialog form that edits one unit through UnitInv, built on BaseForm's entry cycle. Load
 * registers unitDS, the "Unit" table and its key field with the base form before showActive. view
 * refills the DataSet from displayID. add creates a blank keyed row. save copies the text box into
 * Rows[0] and calls insert or update depending on the entry mode, and on success reloads the saved
 * id. setControls reads Rows[0], so it needs a row to be present.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WinUI;
using WinUI.Base_Forms;
using Common;
using Inventory;
using Inventory.DS;

namespace InventoryUI
{
    /// <summary>
    /// Unit of measure master: one unit, opened as a dialog from the item screen.
    /// </summary>
    public class UnitInvDetail : BaseForm
    {
        private UnitDS unitDS = new UnitDS();
        private System.Windows.Forms.Label label1;
        private WindowsControlLibraryInfragistic.UCTextEditor txtUnitName;

        public UnitInvDetail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtUnitName = new WindowsControlLibraryInfragistic.UCTextEditor();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Text = "Unit Name";
            this.txtUnitName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnitName.Location = new System.Drawing.Point(90, 37);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(200, 20);
            this.txtUnitName.TabIndex = 0;
            this.txtErrorDatas.Location = new System.Drawing.Point(8, 66);
            this.txtErrorDatas.Size = new System.Drawing.Size(330, 50);
            this.ucGroupBox1.Location = new System.Drawing.Point(178, 122);
            this.lblSaveType.Location = new System.Drawing.Point(8, 122);
            this.cmbSaveType.Location = new System.Drawing.Point(8, 136);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUnitName);
            this.Name = "UnitInvDetail";
            this.Text = "Unit Master";
            this.Load += new System.EventHandler(this.UnitInvDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void UnitInvDetail_Load(object sender, EventArgs e)
        {
            // These are set before showActive so that the base form sees them.
            this.baseTempDS = this.unitDS;
            this.baseTempFactTblName = "Unit";
            this.baseTempFactTblFieldName = "UnitId";
            this.showActive();
        }

        protected override void view()
        {
            base.view();
            // Clearing first means Rows[0] is the freshly filled row.
            unitDS.Clear();
            new UnitInv().fillByID(unitDS, displayID);
            setControls();
            refreshcheckingCtrls();
        }

        protected override void setControls()
        {
            base.setControls();
            this.txtUnitName.Text = unitDS.Unit.Rows[0]["UnitName"].ToString();
        }

        protected override void add()
        {
            base.add();
            unitDS.Clear();
            // The key is set before the blank row is created. UnitInv.insert keeps this id rather
            // than making a new one.
            BusinessRules.BusinessHelper.SetPrimaryId(unitDS);
            BusinessRules.BusinessHelper.CreateBlank(unitDS, "Unit", BusinessRules.BusinessHelper.getTranNumber());
            setControls();
            this.txtUnitName.Focus();
        }

        protected override bool modify()
        {
            if (base.modify())
            {
                this.modifyRefresh();
                this.txtUnitName.Focus();
            }
            // This returns true even when base.modify refuses; only the focus step is skipped.
            return true;
        }

        protected override void save()
        {
            base.save();
            DataRow dr = unitDS.Unit.Rows[0];
            // The name and Mid are written to the row before the empty check, so the row holds
            // them even when the save stops.
            dr["UnitName"] = txtUnitName.Text;
            dr["Mid"] = this.mid;
            if (String.IsNullOrEmpty(txtUnitName.Text))
            {
                WinUIHelper.msgbox("Enter Unit Name");
                txtUnitName.Focus();
                return;
            }
            ErrorData errorData = new ErrorData();
            UnitInv unitInv = new UnitInv();
            // New entries are inserted; every other entry mode updates.
            bool saveRes = this.entry == EntryEnum.New ? unitInv.insert(unitDS, errorData) : unitInv.update(unitDS, errorData);
            if (saveRes)
            {
                this.refreshAfterSave();
                // The id is read from the row, which may hold an id generated during insert, and
                // view then reloads it.
                this.displayID = dr["UnitId"].ToString();
                this.view();
            }
            else
            {
                this.txtErrorDatas.Visible = true;
                // When the save fails with no error row, the fallback text is shown.
                this.txtErrorDatas.Text = errorData.Tables[0].Rows.Count > 0 ? errorData.Tables[0].Rows[0]["ErrorMsg"].ToString() : "Updation Failed";
            }
        }

        protected override void refresh()
        {
            // The current row's id is taken before base.refresh, which reads displayID.
            this.displayID = unitDS.Unit.Rows[0]["UnitId"].ToString();
            base.refresh();
        }
    }
}
