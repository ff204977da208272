/*
 * Lets the user choose pending A-bills for one party and copies the chosen bills' balance items
 * into the caller's dataset. The caller sets myParentDNoteDS, entry and the party, location and
 * date strings before showing the form. On Load, buildCombo fetches the bills, adds a ConsABills
 * row in the shared dataset for each bill not already there, then binds the grid to that table. In
 * Add mode, Go deletes rows whose flag is 0 and, through setData, rebuilds ConsRef_F from the rows
 * still flagged 1, with rent days and rent amount per item. All edits go straight into
 * myParentDNoteDS, so the caller sees them after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WinUI.Base_Forms;
using Common;
using SmUtils;
using Infragistics.Win.UltraWinGrid;

namespace ConsignUI
{
    /// <summary>
    /// This is used to show Pending ABill List Form
    /// </summary>
    public partial class CNABillBalList : BaseAnyForm
    {
        /// <summary>
        /// Owned by the caller; must contain ConsABills, ConsABillM with at least one row, and
        /// ConsRef_F before Load runs.
        /// </summary>
        public DataSet myParentDNoteDS;
        public EntryEnum entry;
        /// <summary>
        /// strTranDt must parse with DateTime.Parse or setData throws; an empty strAcSubID means
        /// the party has no sub account.
        /// </summary>
        public string displayID, strAcmastID, strAcSubID, strLocID, strTranDt;
        public CNABillBalList()
        {
            InitializeComponent();
            
        }
        private void CNABillBalList_Load(object sender, System.EventArgs e)
        {
            buildCombo();
            setControls();
            // In Add mode Enter triggers Go; in other modes Go is disabled and Escape closes the
            // form, so the list is read-only.
            if (entry == EntryEnum.Add)
            {
                this.AcceptButton = buttonGo;
                gridConsABills.Focus();
            }
            else
            {
                buttonGo.Enabled = false;
                this.CancelButton = buttonExit;
                buttonExit.Focus();
            }
        }
        /// <summary>
        /// Add mode loads the party's pending bills; other modes load only the bills linked to
        /// displayID. The same result feeds the hidden combo that shows TrackNo for each
        /// ConsABillMId in the grid.
        /// </summary>
        private void buildCombo()
        {
            cmbGridRefConsABillMId.DisplayMember = "TrackNo";
            cmbGridRefConsABillMId.ValueMember = "ConsABillMId";
            DataSet ds = null;
            if (entry == EntryEnum.Add)
            {
                Consign.CNABill CNA = new Consign.CNABill();
                ds = CNA.getPendingABillByPartyMastID(strAcmastID,strAcSubID,strLocID);
            }
            else
            {
                Consign.CNDNote CND = new Consign.CNDNote();
                ds = CND.getConsABillsByConsABillMId(displayID);
            }           
            cmbGridRefConsABillMId.DataSource = ds;
        
            if ((entry == EntryEnum.Add) || (entry == EntryEnum.Edit))
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The lookup by bill id keeps a bill from being added twice when the parent
                    // already holds a row for it.
                    DataRow[] dr = myParentDNoteDS.Tables["ConsABills"].Select("RefConsABillMId ='" + row["ConsABillMId"] + "'");
                    if ((dr.Length == 0))
                    {
                        DataRow row0 = myParentDNoteDS.Tables["ConsABills"].NewRow();
                        row0["ConsABillsId"] = BusinessRules.BusinessHelper.NewPrimaryID("ConsABills");
                        // Reads the first ConsABillM row, so an empty header table throws here.
                        row0["ConsABillMId"] = myParentDNoteDS.Tables["ConsABillM"].Rows[0]["ConsABillMId"];
                        row0["RefConsABillMId"] = row["ConsABillMId"];
                        row0["ABillDt"] = row["Dt"];
                        // New rows start unselected; any still at 0 when Go is pressed are deleted
                        // by plValidate.
                        row0["Flag"] = 0;
                        row0["AcmastId"] = strAcmastID;
                        // An empty sub account is stored as DBNull rather than an empty string.
                        if (strAcSubID == string.Empty)
                            row0["AcSubId"] = System.DBNull.Value;
                        else
                            row0["AcSubId"] = strAcSubID; 
                        myParentDNoteDS.Tables["ConsABills"].Rows.Add(row0);
                    }

                }
                // Rows not pointing to any bill are handed to TableHelper.deleteRows after the add
                // loop.
                DataRow[] deletedABill = myParentDNoteDS.Tables["ConsABills"].Select("RefConsABillMId IS NULL");
                if (deletedABill.Length > 0)
                {
                    SmUtils.TableHelper.deleteRows(deletedABill);
                }
            }
            else
            {
                // View mode adds no rows; it only refreshes the stored bill date of rows that
                // match a fetched bill.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    DataRow[] drConsAbill = myParentDNoteDS.Tables["ConsABills"].Select("RefConsABillMId ='" + row["ConsABillMId"] + "'");
                    if (drConsAbill.Length > 0)
                    {
                        foreach (DataRow dr in drConsAbill)
                        {
                            dr["ABillDt"] = row["Dt"];
                        }
                    }
                }
            }
            setUltraGrid();
        }

        private void setControls()
        {
            // Only Add mode lets the user tick the flag column; every other column is locked in
            // setUltraGrid.
            if (entry == EntryEnum.Add)
                gridConsABills.DisplayLayout.Bands[0].Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            else
                gridConsABills.DisplayLayout.Bands[0].Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridConsABills.DisplayLayout.Bands[0].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            gridConsABills.DisplayLayout.Bands[0].Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
        }

        private void buttonGo_Click(object sender, System.EventArgs e)
        {
            if (plValidate())
            {
                gridConsABills.Update();
                setData();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            
        }
        private void buttonExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Always returns true; its effect is dropping every unselected row before setData runs.
        /// </summary>
        private bool plValidate()
        {
            bool blnFlag=true;
            DataRow[] dr =myParentDNoteDS.Tables["ConsABills"].Select("flag = 0");
            if (dr.Length > 0)
            { TableHelper.deleteRows(dr); }
            return blnFlag ;
        }

        private void setUltraGrid()
        {
            // Captured before the DataSource changes, so setGridColumns receives the column list
            // defined in the designer.
            object[] gridCol = gridConsABills.DisplayLayout.Bands[0].Columns.All;
             gridConsABills.DataSource = myParentDNoteDS;
            gridConsABills.DataMember = "ConsABills";
            WinUI.WinUIHelper.setGridColumns(gridConsABills, gridCol,0);
            // Attached on each setUltraGrid call; Load calls it once.
            gridConsABills.BeforeRowInsert += new BeforeRowInsertEventHandler(gridConsABills_BeforeRowInsert);
            ColumnsCollection columns = gridConsABills.DisplayLayout.Bands[0].Columns;

            // The hidden combo acts as the cell editor, so the stored bill id shows as its
            // TrackNo.
            columns["RefConsABillMId"].EditorControl = cmbGridRefConsABillMId;
            columns["RefConsABillMId"].Header.Caption = "A-Bill No.";
            columns["RefConsABillMId"].Width = 100;
            columns["RefConsABillMId"].CellActivation = Activation.NoEdit;
            columns["RefConsABillMId"].CellAppearance.ForeColorDisabled = Color.Black;
            columns["RefConsABillMId"].Header.VisiblePosition = 0;
            

             columns["ABillDt"].Header.Caption = "A-Bill Date";
            columns["ABillDt"].Width = 75;
            columns["ABillDt"].CellActivation = Activation.NoEdit;
            columns["ABillDt"].CellAppearance.ForeColorDisabled = Color.Black;
            columns["ABillDt"].Header.VisiblePosition = 1;
            
            columns["flag"].EditorControl = checkBoxGridFlag;
            columns["flag"].Header.Caption = "Select";
            columns["flag"].Width = 50;
        }
        private void gridConsABills_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // Sets a fresh id as the column default so the next row inserted through the grid gets
            // its own key.
            myParentDNoteDS.Tables["ConsABills"].Columns["ConsABillsId"].DefaultValue = BusinessRules.BusinessHelper.NewPrimaryID("ConsABills");
        }

        /// <summary>
        /// Does nothing outside Add mode. Only rows flagged 1 for the current party, and sub
        /// account when one is set, take part.
        /// </summary>
        private void setData()
        {
            if (entry == EntryEnum.Add)
            {
                string strSlctParty="RefConsABillMId IS NOT NULL AND FLAG = 1 AND AcmastId ='" + strAcmastID + "'";
                if (!string.IsNullOrEmpty(strAcSubID))
                    strSlctParty = strSlctParty + " AND AcSubId ='" + strAcSubID + "'";
                DataRow[] selectedAbills = myParentDNoteDS.Tables["ConsABills"].Select(strSlctParty);
                if (selectedAbills.Length > 0)
                {
                    string ABillMIds = null;
                    foreach (DataRow row in selectedAbills)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // Ids are joined with ',' between them and no outer quotes, so ids A
                            // and B give A','B.
                            if (ABillMIds == null)
                                ABillMIds = row["RefConsABillMId"].ToString();
                            else
                                ABillMIds = ABillMIds + "','" + row["RefConsABillMId"];
                        }
                    }
                    Consign.CNABill CNA = new Consign.CNABill();
                    DataSet ds = CNA.getPendingABillByConsABillMID(ABillMIds);
                    // Existing ConsRef_F rows are cleared so the table holds only items from the
                    // bills chosen now.
                    TableHelper.deleteRows(myParentDNoteDS.Tables["ConsRef_F"]);

                    DataRow rowF;
                    DataRow row0 = myParentDNoteDS.Tables["ConsABillM"].Rows[0];
                    ConsignUIHelper objCUH = new ConsignUIHelper();
                    // The config values are read once and cast to int and decimal for every item's
                    // rent call.
                    DateTime currentDT = DateTime.Parse(strTranDt);
                    int dayDiff;
                    BusinessRules.ConfigMast CM = new BusinessRules.ConfigMast();
                    int rentMinDays = (int)CM.getConfigNByID("#CM558");
                    decimal decRentRate = (decimal)CM.getConfigNByID("#CM557");
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        rowF = myParentDNoteDS.Tables["ConsRef_F"].NewRow();
                        rowF["ConsRef_FId"] = BusinessRules.BusinessHelper.NewPrimaryID("ConsRef_F");
                        rowF["ConsABillMId"] = row0["ConsABillMId"];

                        rowF["ConsItemId"] = row["ConsItemId"];
                        rowF["ItName"] = row["ItName"];
                        // Balance quantities, not original quantities, are carried over, as well
                        // as used for rent.
                        rowF["Qty"] = row["BalQty"];
                        rowF["UnitId"] = row["UnitId"];
                        rowF["TQty"] = row["BalTQty"];
                        rowF["TUnitId"] = row["TUnitId"];
                       
                        // Dt comes from the header row while ABillDt keeps the bill's own date.
                        rowF["Dt"] = row0["Dt"];
                        rowF["RefNo"] = row["RefNo"];
                        rowF["ConsRefMId"] = row["ConsRefMId"];
                        rowF["RatePer"] = 'K';
                        rowF["ConsRackId"] = row["ConsRackId"];
                        rowF["ABillNo"] = row["TrackNo"];
                        rowF["ABillDt"] = row["Dt"];
                        // Adds one to the value Utility.dayDifference returns; a difference of 9
                        // gives 10 rent days.
                        dayDiff = Utility.dayDifference(DateTime.Parse(row["Dt"].ToString()), currentDT) + 1;
                        rowF["RentDays"] = dayDiff;
                        rowF["RentAmt"] =  objCUH.getGodownRentAmt(decimal.Parse(row["BalQty"].ToString()), dayDiff, rentMinDays, decRentRate);
                        myParentDNoteDS.Tables["ConsRef_F"].Rows.Add(rowF);
                    }

                }
            }
        }

        private void gridConsABills_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Commits each row inserted in the grid to the bound table at once.
            e.Row.Update();
        }
    }
}
