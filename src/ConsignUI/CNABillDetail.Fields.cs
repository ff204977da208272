/*
 * Declares the controls of a form that derives from BaseForm, along with a few state fields the
 * class's other partial parts can use, and releases the form's component container when the form
 * is disposed. The only logic here is the Dispose override. It frees the container and then always
 * hands off to the base class.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using WinUI.Base_Forms;
using WinUI.Admin_Controls;

using Consign.Model;


using WindowsControlLibraryInfragistic;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace ConsignUI{
    public partial class CNABillDetail : BaseForm{
        /// <summary>
        /// Holds components that need disposing. Dispose checks it for null because it may never
        /// have been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private UCComboBox cmbSecID;
        private System.Windows.Forms.Label label1;
        private UCTextEditor txtRefNo;
        private UCTextEditor txtSfix;
        private UCTextEditor txtVcno;
        private UCTextEditor txtPfix;
        private System.Windows.Forms.DateTimePicker dateTimeTM;
        private UCComboBox cmbVcTypeSubId;
        private UCDateTimeEditor dateTimeDt;
        private System.Windows.Forms.Panel panel2;
        private SubAcno subAcno1;
        private System.Windows.Forms.Label labelAcno;
        private System.Windows.Forms.Label labelCtrlAc;
        private UCComboBox cmbAcheadId;
        private AcList acList1;
        private System.Windows.Forms.Label label13;
        private UCTextEditor txtName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private UCTextEditor txtRemarks;
        private UCComboBox cmbGridUnitId;
        private UCComboBox cmbGridTUnitId;
        private ConsItGNo consItGNo1;
        private UCTextEditor txtAutoToolTip;
        private UCUltraGrid gridConsRef_F;
        private System.Windows.Forms.Label label7;
        private UCComboBox cmbConsRackID;
        private UCCurrencyEditor currencyTotMkAmount;
        private System.Windows.Forms.Label label10;
        private UCCurrencyEditor currencyTotTQty;
        private System.Windows.Forms.Label label9;
        private UCCurrencyEditor currencyTOTQTY;
        private System.Windows.Forms.Label label8;
        private UCCalcManager ucCalcManager1;

        /// <summary>
        /// This field and the three below start as null. Any code reading them before they are
        /// assigned must handle null.
        /// </summary>
        private object objOldVcTypeSubId = null;
        private object objOldSecId = null;
        private object[] objOldColumns = null;
        private object objConsItemId = null;
        private CNBillTypeAct cnBillTypeAct;
        private int narrationEngOrKan;
        private DataSet allSectionDs;

        /// <summary>
        /// When disposing is true, the call came through Dispose() and the managed container is
        /// released. When it is false, the call came from the finalizer and only the base cleanup
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing){
            if (disposing && components != null){
                components.Dispose();
            }
            // Runs in both cases, so the base form releases its own resources even when components
            // is null.
            base.Dispose(disposing);
        }
    }
}
