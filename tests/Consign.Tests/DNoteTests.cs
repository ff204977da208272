/*
 * Covers the D-Note screen from start to finish: finding and reopening a saved note, delivering
 * ticked A-Bills with godown rent, modifying, printing and deleting, the minimum-days rent rule,
 * partial and full delivery, and the checks on the Balance A-Bills tool. Each test first creates
 * its own item and A-Bills through the business classes, then drives the screens inside
 * Screens.run. It calls handlers and reads private controls by name, the way a user's actions
 * would reach them. The pick helpers register a timer before pressing the tool, because the A-Bill
 * picker is modal and can only be answered from its own message loop. balance() reads the pending
 * A-Bill query to see what each save or delete left in the godown.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Common;
using ConsignUI;
using Consign.DS;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Consign.Tests
{
    /// <summary>The D-Note (#AQ387): goods of A-Bills go back to their party, godown rent charged.</summary>
    public class DNoteTests
    {
        // #CM557 = 0.5 rent per bag and day, #CM558 = 30 days at least; party #ACGH / #SUB1 (Ramesh Traders)
        private static readonly DateTime today = DateTime.Today;

        [Fact]
        public void listFindsADNoteByNumberOpensItAndStartsANewOne()
        {
            Screens.run(delegate ()
            {
                string item = makeItem("Chilli");
                // A 10-bag, 100-kg A-Bill for #SUB4; makeABill posts #SUB4 under #ACFM, the same
                // party newDNote opens below.
                string abill = makeABill(today.AddDays(-5), "#SUB4", item, 10, 100);
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNDNoteDetail detail = newDNote(main, "#ACFM", "#SUB4");
                    // Ticks the new A-Bill in the picker so the saved note has a line to reopen.
                    pick(detail, abill);
                    typeVcno(detail, "501");
                    Screens.call(detail, "save");
                    // The list is taken from the detail before it closes, because the find and add
                    // steps below run on that list.
                    CNTranCommonList list = (CNTranCommonList)detail.listForm;
                    detail.Close();

                    // The number is searched with its prefix, as "DN/" plus the Vcno typed before
                    // the save.
                    Screens.get<TextBox>(list, "textBoxBillNo").Text = "DN/501";
                    Screens.call(list, "find");
                    UltraGrid found = Screens.get<UltraGrid>(list, "gridFindList");
                    Assert.Equal(1, found.Rows.Count);
                    Assert.Equal("Ganesh Gowda", found.Rows[0].Cells["Name"].Text);

                    // The first cell holds the record id, which nextSql uses to open that note in
                    // a new detail screen.
                    Screens.call(list, "nextSql", found.Rows[0].Cells[0].Text);
                    detail = Screens.child<CNDNoteDetail>(main);
                    Assert.Equal(EntryEnum.View, Screens.get<EntryEnum>(detail, "entry"));
                    Assert.Equal("501", Screens.get<Control>(detail, "txtVcno").Text);
                    Assert.Equal(10m, Screens.get<DataSet>(detail, "cNDNoteDS").Tables["ConsRef_F"].Rows[0]["Qty"]);
                    bool goEnabled = true;
                    // The picker is opened on a note in View mode only to read the state of its Go
                    // button; the note's own A-Bill is still offered, but Go is disabled.
                    string[] linked = pick(detail, delegate (CNABillBalList picker) { goEnabled = Screens.get<Button>(picker, "buttonGo").Enabled; });
                    Assert.Equal(new[] { abill }, linked);
                    Assert.False(goEnabled);
                    detail.Close();

                    // Add from the list opens a blank note whose prefix is already filled.
                    Screens.call(list, "add");
                    detail = Screens.child<CNDNoteDetail>(main);
                    Assert.Equal(EntryEnum.New, Screens.get<EntryEnum>(detail, "entry"));
                    Assert.Equal("DN/", Screens.get<Control>(detail, "txtPfix").Text);
                }
            });
        }

        [Fact]
        public void entryDeliversTheTickedABillsWithRentAndKeepsTheRest()
        {
            Screens.run(delegate ()
            {
                string item = makeItem("Turmeric");
                // Dated 40 days back, with 20 bags and 200 kg, so rent is charged at the full day
                // count, above the minimum.
                string abill = makeABill(today.AddDays(-40), "#SUB1", item, 20, 200);
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNDNoteDetail detail = newDNote(main, "#ACGH", "#SUB1");
                    pick(detail, abill);
                    DataTable lines = Screens.get<DataSet>(detail, "cNDNoteDS").Tables["ConsRef_F"];
                    // The line is found by its item id, because the picker may bring other lines
                    // of the same party.
                    DataRow line = lines.Select("ConsItemId = '" + item + "'")[0];
                    // The expected 41 days for an A-Bill dated 40 days back shows the count
                    // includes both the A-Bill date and today.
                    Assert.Equal(41, line["RentDays"]);
                    // The worked amount is 20 bags × 0.5 × 41 days = 410.
                    Assert.Equal(20m * 0.5m * 41, line["RentAmt"]);

                    // a cleared quantity is charged no rent; a line the user adds has no A-Bill date to charge from
                    UltraGrid grid = Screens.get<UltraGrid>(detail, "gridConsRef_F");
                    UltraGridRow row = rowOf(grid, item);
                    row.Cells["Qty"].Activate();
                    row.Cells["Qty"].Value = DBNull.Value;
                    // Rent is recalculated only when this handler runs, so each edit below calls
                    // it after the cell is set.
                    Screens.call(detail, "gridConsRef_F_AfterExitEditMode", grid, EventArgs.Empty);
                    Assert.Equal(0m, row.Cells["RentAmt"].Value);
                    // Only the first column is given, so the line has no A-Bill date and no rent
                    // can be worked out for it.
                    lines.Rows.Add("#ADDEDLINE");
                    // ConsRef_FId is the column Rows.Find uses as the primary key when the line is
                    // removed below.
                    UltraGridRow added = Screens.rows(grid).Find(r => "#ADDEDLINE".Equals(r.Cells["ConsRef_FId"].Value));
                    added.Cells["Qty"].Activate();
                    added.Cells["Qty"].Value = 5m;
                    Screens.call(detail, "gridConsRef_F_AfterExitEditMode", grid, EventArgs.Empty);
                    Assert.Equal(DBNull.Value, added.Cells["RentAmt"].Value);
                    // The added line is deleted again so that it does not count in the totals
                    // checked below.
                    lines.Rows.Find("#ADDEDLINE").Delete();

                    // the user takes 8 bags only: the rent follows, and the totals
                    row.Cells["Qty"].Activate();
                    row.Cells["Qty"].Value = 8m;
                    Screens.call(detail, "gridConsRef_F_AfterExitEditMode", grid, EventArgs.Empty);
                    // 8 × 0.5 × 41 = 164; the totals must follow the grid's data table rather than
                    // the first rent.
                    Assert.Equal(8m * 0.5m * 41, row.Cells["RentAmt"].Value);
                    // Each footer total is checked against a SUM over the same column of the
                    // note's lines.
                    Assert.Equal(sum(lines, "RentAmt"), Convert.ToDecimal(Screens.get<Control>(detail, "currencyTotRentAmt").Text));
                    Assert.Equal(sum(lines, "Qty"), Convert.ToDecimal(Screens.get<Control>(detail, "currencyTOTQTY").Text));
                    Assert.Equal(sum(lines, "TQty"), Convert.ToDecimal(Screens.get<Control>(detail, "currencyTotTQty").Text));

                    typeVcno(detail, "5O2");   // a letter typed for a digit is refused as no number
                    Screens.call(detail, "save");
                    Assert.Contains("Enter the Bill No.", Screens.get<TextBox>(detail, "txtErrorDatas").Text);
                    // With a valid number the save goes through and the screen moves to View.
                    typeVcno(detail, "502");
                    Screens.call(detail, "save");
                    Assert.Equal(EntryEnum.View, Screens.get<EntryEnum>(detail, "entry"));
                    Assert.Equal("DN/502", Screens.get<DataSet>(detail, "cNDNoteDS").Tables["ConsABillM"].Rows[0]["BillNo"]);
                    // After the save the A-Bill holds 20 − 8 = 12 bags.
                    Assert.Equal(12m, balance(abill, item));

                    // print goes to the Crystal stand-in as a text file
                    Screens.call(detail, "print");
                    // The print check only asks that the note number appears in the file the
                    // report engine last wrote.
                    Assert.Contains("DN/502", File.ReadAllText(CrystalDecisions.CrystalReports.Engine.ReportDocument.LastPrintPath));

                    // modify: 5 bags instead of 8
                    Screens.call(detail, "modify");
                    // Modify changes the mode; the grid row is fetched again afterwards instead of
                    // reusing the earlier reference.
                    Assert.Equal(EntryEnum.Modify, Screens.get<EntryEnum>(detail, "entry"));
                    row = rowOf(grid, item);
                    row.Cells["Qty"].Activate();
                    row.Cells["Qty"].Value = 5m;
                    Screens.call(detail, "gridConsRef_F_AfterExitEditMode", grid, EventArgs.Empty);
                    Screens.call(detail, "save");
                    // The modified note replaces the 8 bags it took before, so the balance is 20 −
                    // 5 = 15, not 12 − 5.
                    Assert.Equal(15m, balance(abill, item));

                    // delete gives the goods back to the A-Bill
                    Screens.call(detail, "delete");
                    // Delete closes the screen and gives all 20 bags back.
                    Assert.True(detail.IsDisposed);
                    Assert.Equal(20m, balance(abill, item));
                }
            });
        }

        [Fact]
        public void rentIsChargedForTheMinimumDaysAtLeast()
        {
            Screens.run(delegate ()
            {
                string item = makeItem("Coriander");
                // Two A-Bills of 4 bags for the same item, one on each side of the 30-day minimum.
                string recent = makeABill(today.AddDays(-10), "#SUB5", item, 4, 40);
                string old = makeABill(today.AddDays(-50), "#SUB5", item, 4, 40);
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNDNoteDetail detail = newDNote(main, "#ACFM", "#SUB5");
                    pick(detail, recent, old);
                    DataTable lines = Screens.get<DataSet>(detail, "cNDNoteDS").Tables["ConsRef_F"];
                    // Sorting by ABillDt DESC puts the recent A-Bill first, so the order of the
                    // pair is fixed.
                    DataRow[] rows = lines.Select("ConsItemId = '" + item + "'", "ABillDt DESC");
                    // RentDays keeps the true count (11 and 51); only the amount uses the minimum.
                    Assert.Equal(new object[] { 11, 51 }, new[] { rows[0]["RentDays"], rows[1]["RentDays"] });
                    // The recent bill is charged for 30 days, 4 × 0.5 × 30 = 60, while the old one
                    // pays its own 51 days, 4 × 0.5 × 51 = 102.
                    Assert.Equal(new object[] { 4m * 0.5m * 30, 4m * 0.5m * 51 }, new[] { rows[0]["RentAmt"], rows[1]["RentAmt"] });
                }
            });
        }

        [Fact]
        public void aPartlyDeliveredABillKeepsItsBalanceAndAFullyDeliveredOneIsNoLongerOffered()
        {
            Screens.run(delegate ()
            {
                string item = makeItem("Pepper");
                string abill = makeABill(today.AddDays(-3), "#SUB1", item, 10, 100);
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNDNoteDetail detail = newDNote(main, "#ACGH", "#SUB1");
                    pick(detail, abill);
                    UltraGridRow row = rowOf(Screens.get<UltraGrid>(detail, "gridConsRef_F"), item);
                    // The cells are set without the edit-exit handler, so this save takes the
                    // quantities as typed.
                    row.Cells["Qty"].Value = 4m;
                    row.Cells["TQty"].Value = 40m;
                    typeVcno(detail, "601");
                    Screens.call(detail, "save");
                    // 10 − 4 bags leaves 6 in the godown.
                    Assert.Equal(6m, balance(abill, item));
                    Screens.call(detail, "add");
                    // After Add the account list can be edited again, which shows a new entry has
                    // started.
                    Assert.True(Screens.get<Control>(detail, "acList1").Enabled);
                    detail.Close();

                    detail = newDNote(main, "#ACGH", "#SUB1");
                    // The partly delivered A-Bill is offered again and its line comes with the
                    // remaining 6 bags.
                    Assert.Contains(abill, pick(detail, abill));
                    Assert.Equal(6m, rowOf(Screens.get<UltraGrid>(detail, "gridConsRef_F"), item).Cells["Qty"].Value);
                    typeVcno(detail, "602");

                    // more than the balance is refused, naming the item by its code
                    rowOf(Screens.get<UltraGrid>(detail, "gridConsRef_F"), item).Cells["Qty"].Value = 7m;
                    Screens.call(detail, "save");
                    // The message gives the balance in both units: 6 bags and 100 − 40 = 60 kg,
                    // each to three decimals.
                    Assert.Contains("item " + MasterTests.scalar("SELECT CitCode FROM ConsItem WHERE ConsItemId = '" + item + "'")
                        + ": more than the balance 6.000 / 60.000", Screens.get<Control>(detail, "txtErrorDatas").Text);
                    // The refused save leaves the balance as it was.
                    Assert.Equal(6m, balance(abill, item));

                    rowOf(Screens.get<UltraGrid>(detail, "gridConsRef_F"), item).Cells["Qty"].Value = 6m;
                    Screens.call(detail, "save");
                    // Taking all 6 bags brings the balance to 0.
                    Assert.Equal(0m, balance(abill, item));
                    detail.Close();

                    detail = newDNote(main, "#ACGH", "#SUB1");
                    // With no ids to tick, pick only collects what is offered; the fully delivered
                    // A-Bill must not be among those.
                    Assert.DoesNotContain(abill, pick(detail));
                }
            });
        }

        [Fact]
        public void balanceABillsRefusesWithoutDateOrParty()
        {
            Screens.run(delegate ()
            {
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    // The party is set without a sub account, so the first press fails on the A/c
                    // No.
                    CNDNoteDetail detail = newDNote(main, "#ACGH", null);
                    bool opened = false;
                    // The watch fails the test if the picker opens at any of the three presses; it
                    // closes the picker so that a press could not block.
                    Timer watch = whenShown<CNABillBalList>(delegate (CNABillBalList picker) { opened = true; picker.Close(); });
                    Screens.messages.Clear();
                    pressTool(detail, "#BALABILLS");
                    Screens.get<WinUI.Admin_Controls.AcList>(detail, "acList1").aclistValue = null;
                    // With the GL account cleared, the second press fails on it instead.
                    pressTool(detail, "#BALABILLS");
                    Screens.get<WindowsControlLibraryInfragistic.UCDateTimeEditor>(detail, "dateTimeDt").Value = null;
                    // With both the account and the date cleared, the refusal is "Enter Date", so
                    // the date is checked before the accounts.
                    pressTool(detail, "#BALABILLS");
                    watch.Dispose();
                    Assert.False(opened);
                    // The recorded messages come in press order: sub account, GL account, date.
                    Assert.Equal(new[] { "Enter Or Select A/c.Number", "Select GL.A/c", "Enter Date" }, Screens.messages.ToArray());

                    // a party a/c without sub accounts needs no A/c No.
                    detail.Close();
                    // #ACCASH has no sub accounts, so the picker opens with no A/c No. given.
                    pick(newDNote(main, "#ACCASH", null), delegate (CNABillBalList picker) { opened = true; });
                    Assert.True(opened);
                }
            });
        }

        #region helpers
        /// <summary>
        /// Opens the D-Note list from its menu row, adds a note and sets the party as the user
        /// would. A null acSubId stops after the GL account.
        /// </summary>
        private static CNDNoteDetail newDNote(Form main, string acmastId, string acSubId)
        {
            CNDNoteDetail.loadlist(main, "#MAQ387", "#AQ387");
            Screens.call(Screens.child<CNTranCommonList>(main), "add");
            CNDNoteDetail detail = Screens.child<CNDNoteDetail>(main);
            Screens.get<WinUI.Admin_Controls.AcList>(detail, "acList1").aclistValue = acmastId;
            // The Validated handler is called by hand, since setting the value raises no focus
            // events here.
            Screens.call(detail, "acList1_Validated", detail, EventArgs.Empty);
            if (acSubId == null) return detail;
            // The Enter handler runs before the sub account value is set, in the order focus would
            // take.
            Screens.call(detail, "subAcno1_Enter", detail, EventArgs.Empty);
            Screens.get<WinUI.Admin_Controls.SubAcno>(detail, "subAcno1").subAcnoValue = acSubId;
            Screens.call(detail, "subAcno1_Validated", detail, EventArgs.Empty);
            return detail;
        }

        private static void typeVcno(CNDNoteDetail detail, string vcno)
        {
            Screens.get<Control>(detail, "txtVcno").Text = vcno;
        }

        /// <summary>presses Balance A-Bills; in the picker ticks the given A-Bills and presses Go; gives the A-Bills offered</summary>
        private static string[] pick(CNDNoteDetail detail, params string[] consABillMIds)
        {
            // The ids are matched against each offered row's A-Bill id; when no ids are given,
            // nothing is ticked and Go is still pressed.
            return pick(detail, delegate (CNABillBalList picker)
            {
                foreach (UltraGridRow row in Screens.rows(Screens.get<UltraGrid>(picker, "gridConsABills")))
                    if (Array.IndexOf(consABillMIds, row.Cells["RefConsABillMId"].Value) >= 0)
                    {
                        row.Cells["Flag"].Value = 1;
                        // Update commits the ticked cell to the grid's data source before Go reads
                        // it.
                        row.Update();
                    }
                Screens.call(picker, "buttonGo_Click", picker, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Runs act on the picker once it shows and returns the ids of every A-Bill the picker
        /// offered, read before act changes anything.
        /// </summary>
        private static string[] pick(CNDNoteDetail detail, Action<CNABillBalList> act)
        {
            System.Collections.Generic.List<string> offered = new System.Collections.Generic.List<string>();
            // Must be armed before pressTool, because the picker is modal and pressTool returns
            // only after it closes.
            whenShown<CNABillBalList>(delegate (CNABillBalList picker)
            {
                foreach (UltraGridRow row in Screens.rows(Screens.get<UltraGrid>(picker, "gridConsABills")))
                    offered.Add(row.Cells["RefConsABillMId"].Value.ToString());
                act(picker);
                // If act left the picker open, it is closed here so that pressTool can return.
                if (picker.Visible) picker.Close();
            });
            pressTool(detail, "#BALABILLS");
            return offered.ToArray();
        }

        private static void pressTool(CNDNoteDetail detail, string key)
        {
            UltraToolbarsManager bar = Screens.get<UltraToolbarsManager>(detail, "detailFormToolBar");
            // Raises the toolbar's click handler with the tool found by key, as if that tool had
            // been clicked.
            Screens.call(detail, "detailFormToolBar_ToolClick", bar, new ToolClickEventArgs(bar.Tools[key]));
        }

        /// <summary>acts on the dialog of type T once it shows (the dialog's own message loop runs the timer)</summary>
        private static Timer whenShown<T>(Action<T> act) where T : Form
        {
            // Polls every 50 ms for a visible form of type T.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        // The timer is disposed before act runs, so act runs once even when it
                        // opens or closes forms.
                        timer.Dispose();
                        act((T)f);
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Returns the first grid row whose ConsItemId matches, or null when none does.
        /// </summary>
        private static UltraGridRow rowOf(UltraGrid grid, string consItemId)
        {
            foreach (UltraGridRow row in Screens.rows(grid))
                if (consItemId.Equals(row.Cells["ConsItemId"].Value)) return row;
            return null;
        }

        private static decimal sum(DataTable table, string column)
        {
            // DataTable.Compute with an empty filter sums the column over all rows of the table.
            return Convert.ToDecimal(table.Compute("SUM(" + column + ")", ""));
        }

        /// <summary>what is left in the godown of the A-Bill's item line</summary>
        private static decimal balance(string consABillMId, string consItemId)
        {
            DataSet ds = new CNABill().getPendingABillByConsABillMID(consABillMId);
            DataRow[] rows = ds.Tables[0].Select("ConsItemId = '" + consItemId + "'");
            // A line missing from the pending query counts as 0, which is how a fully delivered
            // A-Bill reads.
            return rows.Length == 0 ? 0 : (decimal)rows[0]["BalQty"];
        }

        private static string makeItem(string name)
        {
            CNItemDS ds = new CNItemDS();
            BusinessRules.BusinessHelper.SetPrimaryId(ds);
            DataRow row = ds.Tables["ConsItem"].NewRow();
            // The code is the first three letters in upper case plus the clock ticks mod 100000;
            // names must have at least three characters.
            row["CitCode"] = name.Substring(0, 3).ToUpper() + DateTime.Now.Ticks % 100000;
            row["ItName"] = name;
            row["ItParentId"] = "#ROOT";
            row["UnitId"] = "BAG";
            row["TUnitId"] = "KG";
            ds.Tables["ConsItem"].Rows.Add(row);
            Assert.True(new CNItem().insert(ds, new ErrorData()));
            return row["ConsItemId"].ToString();
        }

        /// <summary>
        /// Id of the one rack made on first use and shared by every A-Bill this class creates
        /// afterwards.
        /// </summary>
        private static string rack;

        /// <summary>an A-Bill of party #ACGH / acSubId, filled as the A-Bill screen fills CNABillDS, one item line</summary>
        private static string makeABill(DateTime dt, string acSubId, string consItemId, decimal qty, decimal tqty)
        {
            if (rack == null)
            {
                CNRackDS rds = new CNRackDS();
                BusinessRules.BusinessHelper.SetPrimaryId(rds);
                rds.Tables["ConsRack"].Rows.Add(rds.Tables["ConsRack"].Columns[0].DefaultValue, "Rack D" + DateTime.Now.Ticks % 100000, "#ROOT");
                Assert.True(new CNRack().insert(rds, new ErrorData()));
                rack = rds.Tables["ConsRack"].Rows[0]["ConsRackId"].ToString();
            }
            CNABillDS ds = new CNABillDS();
            BusinessRules.BusinessHelper.SetPrimaryId(ds);
            // The blank A-Bill takes a fresh transaction number as its id.
            BusinessRules.BusinessHelper.CreateBlank(ds, "ConsABillM", BusinessRules.BusinessHelper.getTranNumber());
            // The ConsRef_F and ConsRefM tables are emptied, so the single line added below is the
            // A-Bill's only item line.
            ds.Tables["ConsRef_F"].Clear();
            ds.Tables["ConsRefM"].Clear();
            DataRow m = ds.Tables["ConsABillM"].Rows[0];
            m["Dt"] = dt.Date;
            m["TM"] = dt.Date.AddHours(10);
            m["VcTypeId"] = "#AQ386";
            m["VcTypeSubId"] = "#AB1";
            // #SUB4 and #SUB5 are posted under #ACFM and every other sub account under #ACGH,
            // matching the parties the tests pass to newDNote.
            m["AcmastId"] = acSubId == "#SUB4" || acSubId == "#SUB5" ? "#ACFM" : "#ACGH";
            m["AcHeadId"] = m["AcmastId"];
            m["AcSubId"] = acSubId;
            m["Vcno"] = 0;
            m["SecId"] = "#SEC1";
            m["Mid"] = "#MAQ386";
            DataRow add = ds.Tables["ConsABillAdd"].Rows[0];
            add["Name"] = "A-Bill party";
            add["ConsRackId"] = rack;
            DataRow f = ds.Tables["ConsRef_F"].NewRow();
            f["ConsRef_FId"] = BusinessRules.BusinessHelper.NewPrimaryID("ConsRef_F");
            f["ConsItemId"] = consItemId;
            f["Qty"] = qty;
            f["UnitId"] = "BAG";
            f["TQty"] = tqty;
            f["TUnitId"] = "KG";
            f["RatePer"] = "K";
            f["Dt"] = m["Dt"];
            f["ConsRackId"] = rack;
            ds.Tables["ConsRef_F"].Rows.Add(f);
            // Copies the header's ConsABillMId into the linked rows before insert.
            BusinessRules.BusinessHelper.FillLink(ds, "ConsABillM", "ConsABillMId");
            ErrorData errors = new ErrorData();
            // On failure the error rows are shown as XML in the assert message.
            Assert.True(new CNABill().insert(ds, errors), errors.GetXml());
            return m["ConsABillMId"].ToString();
        }
        #endregion
    }
}
