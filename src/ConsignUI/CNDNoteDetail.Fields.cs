/*
 * Declares the D-Note entry form's designer controls, the state it carries from one entry to the
 * next, and its disposal. The other partial part of the form reads and writes these fields. Most
 * of them are filled during Load, buildCombo and save.
 */
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Consign;
using Consign.Model;
using WinUI;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinCalcManager;
using Inventory;
using Consign.DAL;
using Common;
using WindowsControlLibraryInfragistic;


namespace ConsignUI
{
	public partial class CNDNoteDetail : WinUI.Base_Forms.BaseForm
	{
		#region Components
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		#endregion

		#region Variables

		/// <summary>
		/// Both are set only after a successful save. The next new entry then starts with the last
		/// saved transaction type and section, instead of the first type in the list or an empty
		/// section.
		/// </summary>
		private object objOldVcTypeSubId = null;
		private object objOldSecId = null;
        /// <summary>
        /// Set in Load to the grid's band-0 column collection, after the consign helper has styled
        /// the grid.
        /// </summary>
        private object[] objOldColumns = null;
		private object objConsItemId = null;
		/// <summary>
		/// Replaced whenever the transaction-type combo changes; a cleared combo gets a fresh empty
		/// instance, so it is never null.
		/// </summary>
		private Consign.Model.CNBillTypeAct cnBillTypeAct = new Consign.Model.CNBillTypeAct();
		private int narrationEngOrKan = 1; //1-Kannada

		/// <summary>
		/// Both default to zero and are overwritten in Load from config keys #CM558 and #CM557.
		/// </summary>
		int rentMinDays = 0;
		decimal rentPerBag = 0;

		#endregion

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private WindowsControlLibraryInfragistic.UCComboBox cmbSecID;
		private System.Windows.Forms.Label label1;
		private WindowsControlLibraryInfragistic.UCTextEditor txtRefNo;
		private WindowsControlLibraryInfragistic.UCTextEditor txtSfix;
		private WindowsControlLibraryInfragistic.UCTextEditor txtVcno;
		private WindowsControlLibraryInfragistic.UCTextEditor txtPfix;
		private System.Windows.Forms.DateTimePicker dateTimeTM;
		private WindowsControlLibraryInfragistic.UCComboBox cmbVcTypeSubId;
		private WindowsControlLibraryInfragistic.UCDateTimeEditor dateTimeDt;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel3;
		private WindowsControlLibraryInfragistic.UCUltraGrid gridConsRef_F;
		private WinUI.Admin_Controls.AcList acList1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label labelCtrlAc;
		private WindowsControlLibraryInfragistic.UCComboBox cmbAcheadId;
		private WinUI.Admin_Controls.SubAcno subAcno1;
		private System.Windows.Forms.Label labelAcno;
		private System.Windows.Forms.Label label6;
		private WindowsControlLibraryInfragistic.UCTextEditor txtName;
		private WindowsControlLibraryInfragistic.UCTextEditor txtRemarks;
		private WinUI.Admin_Controls.ConsItGNo consItGNo1;
		private WindowsControlLibraryInfragistic.UCComboBox cmbGridTUnitId;
		private WindowsControlLibraryInfragistic.UCComboBox cmbGridUnitId;
		private WindowsControlLibraryInfragistic.UCCurrencyEditor currencyTotRentAmt;
		private System.Windows.Forms.Label label10;
		private WindowsControlLibraryInfragistic.UCCurrencyEditor currencyTotTQty;
		private System.Windows.Forms.Label label9;
		private WindowsControlLibraryInfragistic.UCCurrencyEditor currencyTOTQTY;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Filled by buildCombo with every section and passed to the section-combo reset helper.
		/// </summary>
		private System.Data.DataSet allSectionDs = null;
		private WindowsControlLibraryInfragistic.UCCalcManager ucCalcManager1;
		private WindowsControlLibraryInfragistic.UCComboBox cmbGridConsRackId;
		private System.Windows.Forms.Label label7;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container exists only when the designer created components; a false disposing
			// flag skips it and goes straight to the base form.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
