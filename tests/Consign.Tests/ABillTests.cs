/*
 * Drives the A-Bill list and entry screens the way a user would, on the UI thread through
 * Screens.run, calling private handlers by name with Screens.call and reaching controls by name
 * with Screens.get. The helpers build on each other: newBill opens the list and presses Add,
 * chooseAcNo picks the party account, typeLine fills one grid line, and saveBill chains them and
 * saves, returning the saved master row. Items and the godown are created once and shared through
 * static fields by every test. Results are checked against database rows through DBHelper and
 * against stock figures from CNStatus. Tests that change Nomast or Allmast settings restore them
 * in finally blocks, so later tests see the defaults again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ConsignUI;
using Consign.DAL;
using Consign.DS;
using Infragistics.Win.UltraWinGrid;
using WinUI.Admin_Controls;
using Xunit;

namespace Consign.Tests
{
    /// <summary>A-Bill (#AQ386): the list and the entry screen, opened as the main window's menu opens them.</summary>
    public class ABillTests
    {
        /// <summary>
        /// ConsItemId values of the two shared items, shared by every test in the class; both stay
        /// null until setUp runs and are set together.
        /// </summary>
        static string rice, wheat;

        /// <summary>the items and the godown the bills use, made once (on the UI thread)</summary>
        static void setUp()
        {
            // A non-null rice means setUp already ran, so the godown insert with its fixed
            // ConsRackId '#ABRK1' happens only once per run.
            if (rice != null) return;
            rice = newItem("AB-RICE", "Rice Sona", "BAG", "KG");
            wheat = newItem("AB-WHT", "Wheat", "BAG", "QTL");
            // The godown is inserted with plain SQL rather than through its screen; bills refer to
            // it only by the fixed id '#ABRK1' through cmbConsRackID.
            new DBHelper().execute("INSERT INTO ConsRack (ConsRackId, Name, LocId, Mid) VALUES ('#ABRK1', 'A-Bill Godown', '#LOC1', '#MCONSRACK')");
        }

        /// <summary>an item saved as the item screen saves it</summary>
        static string newItem(string code, string name, string unit, string tunit)
        {
            CNItemDS ds = new CNItemDS();
            // The values are positional and must follow the ConsItem column order; unit and tunit
            // end up as the UnitId and TUnitId the grid later shows, e.g. BAG/KG for rice and
            // BAG/QTL for wheat.
            ds.ConsItem.Rows.Add(BusinessRules.BusinessHelper.NewPrimaryID("ConsItem"), code, name, null, null, "#ROOT", unit, tunit, 0, null, "#MCNITEM");
            Assert.True(new CNItem().insert(ds, new Common.ErrorData()));
            // The id comes back from the dataset row, since it was generated by NewPrimaryID
            // before the insert.
            return ds.ConsItem.Rows[0]["ConsItemId"].ToString();
        }

        /// <summary>the A-Bill list from the menu, and a new bill from its Add</summary>
        static CNABillDetail newBill(WinUI.MainForm main)
        {
            // The list is opened with the same ids the menu uses, Screens.child finds it under
            // main, and its Add leaves the new entry screen in childForm.
            main.Show();
            CNABillDetail.loadlist(main, "#MAQ386", "#AQ386");
            CNTranCommonList list = Screens.child<CNTranCommonList>(main);
            Screens.call(list, "add");
            return (CNABillDetail)list.childForm;
        }

        /// <summary>party a/c number acNo of the shown control account, as chosen in the A/c No. box</summary>
        static void chooseAcNo(CNABillDetail bill, string acNo)
        {
            // Mirrors the user: the Enter handler runs first, the number is typed into the inner
            // control, and Validated then looks the account up; a refused account leaves
            // searchedValue as "".
            SubAcno sub = Screens.get<SubAcno>(bill, "subAcno1");
            Screens.call(bill, "subAcno1_Enter", sub, EventArgs.Empty);
            sub.Controls[0].Text = acNo;
            Screens.call(bill, "subAcno1_Validated", sub, EventArgs.Empty);
        }

        /// <summary>an item line typed in the grid's last row: code (through the picker's check), Qty, T.Qty</summary>
        static void typeLine(CNABillDetail bill, string code, decimal qty, decimal tqty)
        {
            UltraGrid grid = Screens.get<UltraGrid>(bill, "gridConsRef_F");
            UltraGridRow row = grid.Rows[grid.Rows.Count - 1];
            // The blank last row is reused for the first line; once it holds an item a new row is
            // added, so two calls put the first item in Rows[0] and the second in Rows[1].
            if (row.Cells["ConsItemId"].Value != DBNull.Value)
            {
                Screens.call(grid, "addNewRow");
                row = grid.Rows[grid.Rows.Count - 1];
            }
            row.Cells["ConsItemId"].Activate();
            // BeforeEnterEditMode prepares the consItGNo1 picker; validate_Data then looks the
            // code up, and a lowercase "ab-rice" still passes in the first test.
            Screens.call(bill, "gridConsRef_F_BeforeEnterEditMode", grid, new System.ComponentModel.CancelEventArgs());
            ConsItGNo picker = Screens.get<ConsItGNo>(bill, "consItGNo1");
            Assert.True(picker.validate_Data(code));
            row.Cells["ConsItemId"].Value = picker.searchedValue;
            row.Cells["ItName"].Value = picker.searchedItName;
            // AfterExitEditMode must run after the item is set, since that is when UnitId and
            // TUnitId are filled in; Qty and TQty are set only afterwards.
            Screens.call(bill, "gridConsRef_F_AfterExitEditMode", grid, EventArgs.Empty);
            row.Cells["Qty"].Value = qty;
            row.Cells["TQty"].Value = tqty;
        }

        /// <summary>a bill for Goods Holders a/c 1 with the given lines, saved; its ConsABillM row</summary>
        static DataRow saveBill(WinUI.MainForm main, params object[] lines)
        {
            // lines are flat triples of code, Qty and T.Qty; for example ("AB-WHT", 20, 10,
            // "AB-RICE", 7, 7) types two lines.
            CNABillDetail bill = newBill(main);
            chooseAcNo(bill, "1");
            Screens.get<UltraCombo>(bill, "cmbConsRackID").Value = "#ABRK1";
            for (int i = 0; i < lines.Length; i += 3) typeLine(bill, (string)lines[i], Convert.ToDecimal(lines[i + 1]), Convert.ToDecimal(lines[i + 2]));
            Screens.call(bill, "save");
            // The master row is read before Close, while the form's dataset is still reachable.
            DataRow m = Screens.get<CNABillDS>(bill, "cNABillDS").Tables["ConsABillM"].Rows[0];
            bill.Close();
            return m;
        }

        static decimal stock(string item)
        {
            // Stock of one item at location '#LOC1'; the remaining filters are passed as null.
            return new CNStatus().getCurrentCNItStock(item, "#LOC1", null, null, null, null);
        }

        [Fact]
        public void entryTakesPartyItemsAndTotalsAndSavesWithTheNextNumber()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    CNABillDetail bill = newBill(main);
                    // A new bill starts with the default sub-type, section, control account and
                    // prefix; Vcno stays disabled while numbering is automatic.
                    Assert.Equal("#AB1", Screens.get<UltraCombo>(bill, "cmbVcTypeSubId").Value);
                    Assert.Equal("#SEC1", Screens.get<UltraCombo>(bill, "cmbSecID").Value);
                    Assert.Equal("#ACGH", Screens.get<AcList>(bill, "acList1").aclistValue);
                    Assert.Equal("AB/", Screens.get<Control>(bill, "txtPfix").Text);
                    Assert.False(Screens.get<Control>(bill, "txtVcno").Enabled);

                    chooseAcNo(bill, "1");
                    Assert.Equal("Ramesh Traders", Screens.get<Control>(bill, "txtName").Text);
                    Screens.get<Control>(bill, "txtRefNo").Text = "R-7";
                    Screens.get<Control>(bill, "txtRemarks").Text = "first lot";
                    Screens.get<UltraCombo>(bill, "cmbConsRackID").Value = "#ABRK1";
                    Screens.call(bill, "cancel");   // does nothing on a new bill, and the lines are still typed
                    typeLine(bill, "ab-rice", 10, 500);
                    typeLine(bill, "AB-WHT", 4, 2);
                    UltraGrid grid = Screens.get<UltraGrid>(bill, "gridConsRef_F");
                    Assert.Equal("BAG", grid.Rows[0].Cells["UnitId"].Value);
                    Assert.Equal("KG", grid.Rows[0].Cells["TUnitId"].Value);
                    Assert.Equal("QTL", grid.Rows[1].Cells["TUnitId"].Value);
                    // DoEvents lets pending UI work update the total; 14 is the Qty sum 10 + 4,
                    // not the T.Qty sum 500 + 2.
                    Application.DoEvents();
                    Assert.Equal(14m, Convert.ToDecimal(Screens.get<Infragistics.Win.UltraWinEditors.UltraCurrencyEditor>(bill, "currencyTOTQTY").Value));

                    // Taken just before the save, so the save should raise rice stock by exactly
                    // the line's Qty of 10.
                    decimal before = stock(rice);
                    Screens.call(bill, "save");
                    DataRow m = Screens.get<CNABillDS>(bill, "cNABillDS").Tables["ConsABillM"].Rows[0];
                    // The bill number joins prefix, Vcno and "/G1", e.g. Vcno 5 gives "AB/5/G1";
                    // the title then reports that number.
                    Assert.Equal("AB/" + m["Vcno"] + "/G1", m["BillNo"]);
                    Assert.Equal("A-Bill Entry [Last entered No is: " + m["BillNo"] + "]", bill.Text);
                    Assert.Equal(new object[] { "#SUB1", "#ACGH", "R-7", "#SEC1" }, new[] { m["AcSubId"], m["AcHeadId"], m["RefNo"], m["SecId"] });
                    // Ordering by Qty descending puts the rice line (10) before the wheat line
                    // (4), so Rows[0] is rice.
                    DataTable saved = new DBHelper().getDataSet("SELECT ConsItemId, Qty, UnitId, TUnitId, ConsRackId FROM ConsRef_F WHERE ConsABillMId = '"
                        + m["ConsABillMId"] + "' ORDER BY Qty DESC").Tables[0];
                    Assert.Equal(new object[] { rice, 10m, "BAG", "KG", "#ABRK1" }, saved.Rows[0].ItemArray);
                    Assert.Equal(before + 10, stock(rice));

                    // the item tooltip shows the stock now held
                    grid.Rows[0].Cells["Qty"].Activate();
                    // Activating the Qty cell refreshes the tooltip box with the item's current
                    // stock, which now includes this bill.
                    Assert.Contains("Current Stock :[Qty] : " + stock(rice), Screens.get<Control>(bill, "txtAutoToolTip").Text);
                    bill.Close();
                }
            });
        }

        [Fact]
        public void listFindsByLocationDatesNumberAndPartyAndOpensTheBill()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    // The bill is saved first so the list's filters have a known date, number and
                    // party to match.
                    DataRow m = saveBill(main, "AB-WHT", 3, 1);
                    CNABillDetail.loadlist(main, "#MAQ386", "#AQ386");
                    CNTranCommonList list = Screens.child<CNTranCommonList>(main);
                    UltraGrid grid = Screens.get<UltraGrid>(list, "gridFindList");
                    Screens.get<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(list, "dateTimeEditorFrom").Value = m["Dt"];
                    Screens.get<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(list, "dateTimeEditorTo").Value = m["Dt"];
                    Screens.get<TextBox>(list, "textBoxBillNo").Text = m["BillNo"].ToString();
                    Screens.get<AcList>(list, "acList1").aclistValue = "#ACGH";
                    SubAcno sub = Screens.get<SubAcno>(list, "subAcno1");
                    Screens.call(list, "subAcno1_Enter", sub, EventArgs.Empty);
                    sub.Controls[0].Text = "1";
                    Screens.call(list, "buttonGo_Click", null, EventArgs.Empty);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("Ramesh Traders", grid.Rows[0].Cells["Name"].Text);

                    // Account 2 is another party, so the same filters return no rows.
                    sub.Controls[0].Text = "2";
                    Screens.call(list, "buttonGo_Click", null, EventArgs.Empty);
                    Assert.Equal(0, grid.Rows.Count);

                    // After Clear only the To date is set, so other bills may be listed too; the
                    // row is found by its id in column 0 and opened with Enter.
                    Screens.call(list, "buttonClear_Click", null, EventArgs.Empty);
                    Screens.get<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(list, "dateTimeEditorTo").Value = m["Dt"];
                    Screens.call(list, "buttonGo_Click", null, EventArgs.Empty);
                    Assert.True(grid.Rows.Count >= 1);
                    foreach (UltraGridRow row in Screens.rows(grid))
                        if (row.Cells[0].Text == m["ConsABillMId"].ToString()) row.Activate();
                    Screens.call(list, "gridFindList_KeyPress", grid, new KeyPressEventArgs('\r'));
                    CNABillDetail bill = (CNABillDetail)list.childForm;
                    Assert.Equal(m["ConsABillMId"], bill.displayID);
                    Assert.Equal(m["Vcno"].ToString(), Screens.get<Control>(bill, "txtVcno").Text);
                    Assert.Equal("AB-WHT", Screens.get<UltraGrid>(bill, "gridConsRef_F").Rows[0].Cells["ConsItemId"].Text);
                    bill.Close();
                }
            });
        }

        [Fact]
        public void billIsModifiedPrintedAfterAskingAndDeleted()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    DataRow m = saveBill(main, "AB-RICE", 5, 250);
                    string id = m["ConsABillMId"].ToString();
                    CNABillDetail.loadlist(main, "#MAQ386", "#AQ386");
                    CNTranCommonList list = Screens.child<CNTranCommonList>(main);
                    // nextSql with the id opens that bill directly in the entry screen.
                    Screens.call(list, "nextSql", id);
                    CNABillDetail bill = (CNABillDetail)list.childForm;

                    // Modify keeps the bill number; only RefNo and the line Qty change in the
                    // database.
                    Screens.call(bill, "modify");
                    Screens.get<Control>(bill, "txtRefNo").Text = "R-changed";
                    Screens.get<UltraGrid>(bill, "gridConsRef_F").Rows[0].Cells["Qty"].Value = 6m;
                    Screens.call(bill, "save");
                    DBHelper db = new DBHelper();
                    Assert.Equal("R-changed", db.getScalar("SELECT RefNo FROM ConsABillM WHERE ConsABillMId = '" + id + "'"));
                    Assert.Equal(6m, db.getScalar("SELECT Qty FROM ConsRef_F WHERE ConsABillMId = '" + id + "'"));
                    Assert.Equal(m["BillNo"], db.getScalar("SELECT BillNo FROM ConsABillM WHERE ConsABillMId = '" + id + "'"));

                    // a sub-type that prints directly asks first; No prints nothing, Yes prints
                    db.execute("UPDATE Allmast SET IsDirectPrint = 1 WHERE AllmastId = '#AB1'");
                    // IsDirectPrint makes print ask first; the last print path is compared before
                    // and after, so No must leave it unchanged, and Yes writes a file containing
                    // the bill number.
                    try
                    {
                        string printed = CrystalDecisions.CrystalReports.Engine.ReportDocument.LastPrintPath;
                        Screens.messages.Clear();
                        Screens.answer = DialogResult.No;
                        Screens.call(bill, "print");
                        Assert.Equal(new[] { "Do you want to print?" }, Screens.messages.ToArray());
                        Assert.Equal(printed, CrystalDecisions.CrystalReports.Engine.ReportDocument.LastPrintPath);
                        Screens.answer = DialogResult.Yes;
                        Screens.call(bill, "print");
                        Assert.Contains(m["BillNo"].ToString(), System.IO.File.ReadAllText(CrystalDecisions.CrystalReports.Engine.ReportDocument.LastPrintPath));
                    }
                    finally { db.execute("UPDATE Allmast SET IsDirectPrint = 0 WHERE AllmastId = '#AB1'"); }

                    // Delete removes the lines and the master row and disposes the form.
                    Screens.call(bill, "delete");
                    Assert.Equal(0L, Convert.ToInt64(db.getScalar("SELECT COUNT(*) FROM ConsRef_F WHERE ConsABillMId = '" + id + "'")));
                    Assert.Equal(0L, Convert.ToInt64(db.getScalar("SELECT COUNT(*) FROM ConsABillM WHERE ConsABillMId = '" + id + "'")));
                    Assert.True(bill.IsDisposed);
                }
            });
        }

        [Fact]
        public void numberingIsAutomaticOrTypedAndATypedNumberMayNotRepeat()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    // Two automatic saves in a row take consecutive numbers.
                    DataRow first = saveBill(main, "AB-RICE", 1, 1), second = saveBill(main, "AB-RICE", 1, 1);
                    Assert.Equal(Convert.ToInt32(first["Vcno"]) + 1, Convert.ToInt32(second["Vcno"]));
                    Assert.Equal("AB/" + second["Vcno"] + "/G1", second["BillNo"]);

                    DBHelper db = new DBHelper();
                    // noEntryType = 1 lets the number be typed and enablePfix = 1 unlocks the
                    // prefix, while the suffix stays locked.
                    db.execute("UPDATE Nomast SET noEntryType = 1, enablePfix = 1 WHERE NoId = '#NOABILL'");
                    try
                    {
                        CNABillDetail bill = newBill(main);
                        Assert.True(Screens.get<Control>(bill, "txtVcno").Enabled);
                        Assert.True(Screens.get<Control>(bill, "txtPfix").Enabled);
                        Assert.False(Screens.get<Control>(bill, "txtSfix").Enabled);
                        chooseAcNo(bill, "1");
                        Screens.get<UltraCombo>(bill, "cmbConsRackID").Value = "#ABRK1";
                        typeLine(bill, "AB-RICE", 1, 1);
                        Screens.get<Control>(bill, "txtVcno").Text = second["Vcno"].ToString();
                        // A typed number already used by the second bill is refused with a message
                        // in txtErrorDatas; 900 is then accepted and gives "AB/900/G1".
                        Screens.call(bill, "save");
                        Assert.Contains("Bill No. " + second["BillNo"] + " already exists", Screens.get<Control>(bill, "txtErrorDatas").Text);
                        Screens.get<Control>(bill, "txtVcno").Text = "900";
                        Screens.call(bill, "save");
                        Assert.Equal("AB/900/G1", Screens.get<CNABillDS>(bill, "cNABillDS").Tables["ConsABillM"].Rows[0]["BillNo"]);
                        bill.Close();
                    }
                    finally { db.execute("UPDATE Nomast SET noEntryType = 0, enablePfix = 0 WHERE NoId = '#NOABILL'"); }
                }
            });
        }

        /// <summary>Add after a save starts a blank record that saves as typed; a refused save takes no number</summary>
        [Fact]
        public void addAfterASaveOnTheSameScreenSavesTheNextRecord()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    // The godown screen is checked first: Add right after a save starts a blank
                    // record, so both names are saved as separate rows.
                    CNRackDetail.loadlist(main, "#MCONSRACK", "#CONSRACK");
                    Screens.call(Screens.child<CNCommonList>(main), "add");
                    CNRackDetail godown = Screens.child<CNRackDetail>(main);
                    MasterTests.type(godown, "txtName", "COLD STORE A");
                    Screens.call(godown, "save");
                    Screens.call(godown, "add");
                    MasterTests.type(godown, "txtName", "DRY SHED B");
                    Screens.call(godown, "save");
                    Assert.Equal(2, MasterTests.count("ConsRack", "Name IN ('COLD STORE A', 'DRY SHED B') AND Cancelled = 0"));
                    godown.Close();

                    CNABillDetail bill = newBill(main);
                    chooseAcNo(bill, "1");
                    Screens.get<UltraCombo>(bill, "cmbConsRackID").Value = "#ABRK1";
                    typeLine(bill, "AB-RICE", 3, 3);
                    Screens.call(bill, "save");
                    DataRow first = Screens.get<CNABillDS>(bill, "cNABillDS").Tables["ConsABillM"].Rows[0];
                    string firstId = first["ConsABillMId"].ToString();
                    int firstNo = Convert.ToInt32(first["Vcno"]);

                    Screens.call(bill, "add");
                    chooseAcNo(bill, "1");
                    Screens.get<UltraCombo>(bill, "cmbConsRackID").Value = "#ABRK1";
                    typeLine(bill, "AB-WHT", 4, 2);
                    // A 61-character RefNo is refused, and Nomast LastNo still equals firstNo, so
                    // the refused save consumed no number.
                    Screens.get<Control>(bill, "txtRefNo").Text = new string('R', 61);
                    Screens.call(bill, "save");
                    Assert.Contains("RefNo", Screens.get<Control>(bill, "txtErrorDatas").Text);
                    Assert.Equal(firstNo, Convert.ToInt32(MasterTests.scalar("SELECT LastNo FROM Nomast WHERE NoId = '#NOABILL'")));

                    Screens.get<Control>(bill, "txtRefNo").Text = "R-2";
                    // The corrected save takes firstNo + 1; the join brings in the party name from
                    // ConsABillAdd and the line from ConsRef_F for both bills.
                    Screens.call(bill, "save");
                    DataTable saved = new DBHelper().getDataSet("SELECT m.Vcno, m.AcSubId, a.Name, f.ConsItemId, f.Qty FROM ConsABillM m"
                        + " JOIN ConsABillAdd a ON a.ConsABillMId = m.ConsABillMId JOIN ConsRef_F f ON f.ConsABillMId = m.ConsABillMId"
                        + " WHERE m.Vcno >= " + firstNo + " ORDER BY m.Vcno").Tables[0];
                    Assert.Equal(new object[] { firstNo, "#SUB1", "Ramesh Traders", rice, 3m }, saved.Rows[0].ItemArray);
                    Assert.Equal(new object[] { firstNo + 1, "#SUB1", "Ramesh Traders", wheat, 4m }, saved.Rows[1].ItemArray);
                    // A new ConsABillMId shows Add started a new record rather than overwriting
                    // the first one.
                    Assert.NotEqual(firstId, Screens.get<CNABillDS>(bill, "cNABillDS").Tables["ConsABillM"].Rows[0]["ConsABillMId"]);
                    bill.Close();
                }
            });
        }

        [Fact]
        public void closedOrInactiveSubAccountsAreRefusedAndOneMustBeChosen()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    CNABillDetail bill = newBill(main);
                    SubAcno sub = Screens.get<SubAcno>(bill, "subAcno1");
                    Screens.messages.Clear();
                    // Account 2 is refused as closed and account 3 as inactive; in both cases
                    // searchedValue stays "" and the two messages are recorded in that order.
                    chooseAcNo(bill, "2");
                    Assert.Equal("", sub.searchedValue);
                    chooseAcNo(bill, "3");
                    Assert.Equal("", sub.searchedValue);
                    Assert.Equal(new[] { "This A/c. has closed,Transaction restricted", "This is InActive Account,Transaction restricted" }, Screens.messages.ToArray());

                    Screens.get<UltraCombo>(bill, "cmbConsRackID").Value = "#ABRK1";
                    typeLine(bill, "AB-RICE", 1, 1);
                    // Saving without an account shows the prompt, and BillNo stays DBNull because
                    // no number was assigned.
                    Screens.call(bill, "save");
                    Assert.Equal("Enter Or Select A/c.Number", WinUI.WinUIHelper.lastMessage);
                    Assert.Equal(DBNull.Value, Screens.get<CNABillDS>(bill, "cNABillDS").Tables["ConsABillM"].Rows[0]["BillNo"]);
                    bill.Close();
                }
            });
        }

        [Fact]
        public void stockIsWhatABillsBroughtLessWhatDNotesTookOutOfBillsNotCancelled()
        {
            Screens.run(delegate ()
            {
                setUp();
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    // Baselines for Qty and T.Qty stock; the bill then adds 20 wheat, and its 7
                    // rice does not affect wheat.
                    decimal before = stock(wheat), beforeT = new CNStatus().getCurrentCNItTStock(wheat, "#LOC1", null, null);
                    DataRow m = saveBill(main, "AB-WHT", 20, 10, "AB-RICE", 7, 7);
                    Assert.Equal(before + 20, stock(wheat));

                    // a D-Note takes 8 out of the wheat lot
                    DBHelper db = new DBHelper();
                    // The D-Note must point at the bill's wheat line through its ConsRefMId lot,
                    // so the stock query can subtract it from that lot.
                    object lot = db.getScalar("SELECT ConsRefMId FROM ConsRef_F WHERE ConsABillMId = '" + m["ConsABillMId"] + "' AND ConsItemId = '" + wheat + "'");
                    CNDNoteDS dn = new CNDNoteDS();
                    BusinessRules.BusinessHelper.SetPrimaryId(dn);
                    // CreateBlank gives one ConsABillM row and one ConsRef_F row, which are filled
                    // in by hand instead of through a screen.
                    BusinessRules.BusinessHelper.CreateBlank(dn, "ConsABillM", BusinessRules.BusinessHelper.getTranNumber());
                    DataRow d = dn.Tables["ConsABillM"].Rows[0];
                    d["VcTypeId"] = "#AQ387"; d["VcTypeSubId"] = "#DN1"; d["Dt"] = m["Dt"]; d["Pfix"] = "DN/"; d["Vcno"] = 77;
                    d["AcmastId"] = "#ACGH"; d["AcSubId"] = "#SUB1";
                    DataRow f = dn.Tables["ConsRef_F"].Rows[0];
                    f["ConsRefMId"] = lot; f["ConsItemId"] = wheat; f["Qty"] = 8m; f["TQty"] = 4m;
                    Common.ErrorData err = new Common.ErrorData();
                    // On failure the assert message shows the first error text, or "" when none
                    // was recorded.
                    Assert.True(new CNDNote().insert(dn, err), err.Tables[0].Rows.Count == 0 ? "" : err.Tables[0].Rows[0]["ErrorMsg"].ToString());
                    // Stock becomes 20 - 8 = 12 above the baseline, and T.Qty becomes 10 - 4 = 6
                    // above it.
                    Assert.Equal(before + 12, stock(wheat));
                    Assert.Equal(beforeT + 6, new CNStatus().getCurrentCNItTStock(wheat, "#LOC1", null, null));

                    // cancelling the A-Bill on its screen takes it out of the stock
                    CNABillDetail.loadlist(main, "#MAQ386", "#AQ386");
                    CNTranCommonList list = Screens.child<CNTranCommonList>(main);
                    Screens.call(list, "nextSql", m["ConsABillMId"].ToString());
                    // After the bill is cancelled its 20 no longer count, but the D-Note's 8 is
                    // still taken out; from a baseline of 50 the stock would be 42.
                    Screens.call(list.childForm, "cancel");
                    Assert.Equal(before - 8, stock(wheat));
                    list.childForm.Close();
                }
            });
        }
    }
}
