/*
 * Tests the master screens for consignment items, item groups, godowns (racks) and units. Each
 * screen test opens its list from the menu row, adds or finds a record, modifies it and checks the
 * stored row with SQL. It also covers Entry-only saves, the combo editor buttons that open the
 * group and unit screens as modal dialogs, and duplicate code and name checks in the business
 * classes. The helpers at the end set and read controls by name and run scalar and count queries
 * that the other test classes share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using ConsignUI;
using Consign.DAL;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Consign.Tests
{
    /// <summary>The master screens: consignment items, item groups, godowns and units, opened from their menu rows.</summary>
    public class MasterTests
    {
        [Fact]
        public void itemListFindsAddsViewsAndModifiesAnItem()
        {
            Screens.run(delegate ()
            {
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNItemDetail.loadlist(main, "#MCNITEM", "#CNITEM");
                    CNCommonList list = Screens.child<CNCommonList>(main);
                    Screens.call(list, "add");
                    CNItemDetail detail = Screens.child<CNItemDetail>(main);
                    Assert.Equal(EntryEnum.New, Screens.get<EntryEnum>(detail, "entry"));
                    type(detail, "txtCitCode", "WHEAT1");
                    type(detail, "txtItName", "LOKWAN WHEAT");
                    type(detail, "txtItNameK", "godhi");
                    Screens.messages.Clear();
                    // The first save has no printing (alias) name, so it is refused before
                    // anything is inserted.
                    Screens.call(detail, "save");
                    Assert.Equal("Enter Printing Name", Screens.messages[0]);
                    Assert.Equal(0, count("ConsItem", "CitCode = 'WHEAT1'"));

                    type(detail, "txtItAliasName", "WHEAT");
                    setValue(detail, "cmbItParentId", "#ROOT");
                    setValue(detail, "cmbUnitId", "BAG");
                    setValue(detail, "cmbTUnitId", "KG");
                    Screens.call(detail, "save");
                    Assert.Equal(EntryEnum.View, Screens.get<EntryEnum>(detail, "entry"));
                    // CONCAT_WS joins six columns with '|' so one scalar checks them all.
                    Assert.Equal("LOKWAN WHEAT|godhi|WHEAT|#ROOT|BAG|KG", scalar(
                        "SELECT CONCAT_WS('|', ItName, ItNameK, ItAliasName, ItParentId, UnitId, TUnitId) FROM ConsItem WHERE ConsItemId = 'WHEAT1'"));
                    detail.Close();

                    // The list's item-code box filters the find to the one item just saved.
                    type(list, "txtItemCode", "WHEAT1");
                    Screens.call(list, "find");
                    UltraGrid grid = Screens.get<UltraGrid>(list, "gridFindList");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("LOKWAN WHEAT", grid.Rows[0].Cells["Itname"].Text);
                    Screens.call(list, "nextSql", grid.Rows[0].Cells[0].Text);
                    detail = Screens.child<CNItemDetail>(main);
                    Assert.Equal("WHEAT", Screens.get<Control>(detail, "txtItAliasName").Text);

                    Screens.call(detail, "modify");
                    // In Modify the code box is disabled, so an item's code cannot change.
                    Assert.False(Screens.get<Control>(detail, "txtCitCode").Enabled);
                    type(detail, "txtItName", "SHARBATI WHEAT");
                    Screens.call(detail, "save");
                    Assert.Equal("SHARBATI WHEAT", scalar("SELECT ItName FROM ConsItem WHERE ConsItemId = 'WHEAT1'"));
                    // Refresh reloads from the database, showing the saved name and not just the
                    // edited text.
                    Screens.call(detail, "refresh");
                    Assert.Equal("SHARBATI WHEAT", Screens.get<Control>(detail, "txtItName").Text);
                }
            });
        }

        /// <summary>an "Entry only" save keeps the new item as a pending entry, and the screen shows it as it was entered</summary>
        [Fact]
        public void anEntryOnlySaveKeepsTheNewItemPendingAndShowsIt()
        {
            Screens.run(delegate ()
            {
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNItemDetail detail = FrameworkTests.newItem(main, "OIL1", "SUNFLOWER OIL");
                    // Entry mode saves to PendingEntry rather than to ConsItem.
                    setValue(detail, "cmbSaveType", (int)SaveModeEnum.EntryMode);
                    Screens.messages.Clear();
                    Screens.call(detail, "save");
                    Assert.Empty(Screens.messages);
                    Assert.Equal(1, count("PendingEntry", "FactTable = 'ConsItem' AND FactId = 'OIL1'"));
                    Assert.Equal(0, count("ConsItem", "CitCode = 'OIL1'"));
                    Assert.Equal(EntryEnum.View, Screens.get<EntryEnum>(detail, "entry"));
                    // The screen moves to View but shows the values as entered, since the item is
                    // not yet in ConsItem.
                    Assert.Equal("SUNFLOWER OIL", Screens.get<Control>(detail, "txtItName").Text);
                    Assert.Equal("KG", value(detail, "cmbTUnitId"));
                }
            });
        }

        [Fact]
        public void itemGroupListAddsFindsAndModifiesAGroup()
        {
            Screens.run(delegate ()
            {
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNItemGroupDetail.loadlist(main, "#MCNITEMGROUP", "#CNITEMGROUP");
                    CNCommonList list = Screens.child<CNCommonList>(main);
                    Screens.call(list, "add");
                    CNItemGroupDetail detail = Screens.child<CNItemGroupDetail>(main);
                    type(detail, "txtItName", "PULSES");
                    Screens.call(detail, "save");
                    // Groups are ConsItem rows with IsGroup = 1, found here by name and root
                    // parent.
                    string id = Convert.ToString(scalar("SELECT ConsItemId FROM ConsItem WHERE IsGroup = 1 AND ItName = 'PULSES' AND ItParentId = '#ROOT'"));
                    Assert.NotEmpty(id);
                    detail.Close();

                    Screens.call(list, "find");
                    UltraGrid grid = Screens.get<UltraGrid>(list, "gridFindList");
                    UltraGridRow row = null;
                    foreach (UltraGridRow r in Screens.rows(grid))
                        if (r.Cells["Itname"].Text == "PULSES") row = r;
                    Screens.call(list, "nextSql", row.Cells[0].Text);
                    detail = Screens.child<CNItemGroupDetail>(main);
                    Screens.call(detail, "modify");
                    type(detail, "txtItName", "DALS");
                    Screens.call(detail, "save");
                    Assert.Equal("DALS", scalar("SELECT ItName FROM ConsItem WHERE ConsItemId = '" + id + "'"));
                }
            });
        }

        [Fact]
        public void godownListAddsFindsAndModifiesAGodown()
        {
            Screens.run(delegate ()
            {
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNRackDetail.loadlist(main, "#MCONSRACK", "#CONSRACK");
                    CNCommonList list = Screens.child<CNCommonList>(main);
                    Screens.call(list, "add");
                    CNRackDetail detail = Screens.child<CNRackDetail>(main);
                    type(detail, "txtName", "EAST SHED");
                    Screens.call(detail, "save");
                    // New godowns are checked as stored under location #LOC1.
                    Assert.Equal(1, count("ConsRack", "Name = 'EAST SHED' AND LocId = '#LOC1'"));
                    detail.Close();

                    Screens.call(list, "find");
                    UltraGrid grid = Screens.get<UltraGrid>(list, "gridFindList");
                    UltraGridRow row = null;
                    foreach (UltraGridRow r in Screens.rows(grid))
                        if (r.Cells["Name"].Text == "EAST SHED") row = r;
                    Screens.call(list, "nextSql", row.Cells[0].Text);
                    detail = Screens.child<CNRackDetail>(main);
                    Assert.Equal("EAST SHED", Screens.get<Control>(detail, "txtName").Text);
                    Screens.call(detail, "modify");
                    type(detail, "txtName", "EAST SHED 2");
                    Screens.call(detail, "save");
                    // Row cell 0 holds the rack id, so the renamed row is the same record.
                    Assert.Equal(1, count("ConsRack", "ConsRackId = '" + row.Cells[0].Text + "' AND Name = 'EAST SHED 2'"));
                }
            });
        }

        /// <summary>the combos' editor buttons open the group and unit screens as dialogs; what is saved there is selected</summary>
        [Fact]
        public void groupAndUnitSavedInTheDialogsAreSelectedOnReturn()
        {
            Screens.run(delegate ()
            {
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNItemDetail.loadlist(main, "#MCNITEM", "#CNITEM");
                    Screens.call(Screens.child<CNCommonList>(main), "add");
                    CNItemDetail detail = Screens.child<CNItemDetail>(main);

                    // ROOT is no group record: the button opens a new group, and closed unsaved it keeps ROOT
                    setValue(detail, "cmbItParentId", "#ROOT");
                    // Armed with no field, the dialog is closed unsaved.
                    inDialog<CNItemGroupDetail>(null, null);
                    // The handler is called with null sender and args; it opens the group dialog
                    // modally and the armed timer answers it.
                    Screens.call(detail, "cmbItParentId_EditorButtonClick", null, null);
                    Assert.Equal("#ROOT", value(detail, "cmbItParentId"));

                    // This time the dialog saves a group named SPICES, and the combo must select
                    // it on return.
                    inDialog<CNItemGroupDetail>("txtItName", "SPICES");
                    Screens.call(detail, "cmbItParentId_EditorButtonClick", null, null);
                    object group = value(detail, "cmbItParentId");
                    Assert.Equal("SPICES", scalar("SELECT ItName FROM ConsItem WHERE IsGroup = 1 AND ConsItemId = '" + group + "'"));
                    Assert.Equal("SPICES", Screens.get<Control>(detail, "cmbItParentId").Text);

                    inDialog<InventoryUI.UnitInvDetail>("txtUnitName", "CRATE");
                    Screens.call(detail, "cmbTUnitId_EditorButtonClick", null, null);
                    object unit = value(detail, "cmbTUnitId");
                    // The unit id picked must be one of the stored units named CRATE.
                    Assert.Contains(new Inventory.UnitInv().getUnits().Tables[0].Select("UnitName = 'CRATE'"), r => r["UnitId"].Equals(unit));
                    Assert.Equal("CRATE", Screens.get<Control>(detail, "cmbTUnitId").Text);
                }
            });
        }

        [Fact]
        public void aDuplicateItemCodeOrGroupNameIsRefused()
        {
            // The rest of this test calls the business classes directly, with no screens open.
            Screens.run(delegate () { });
            DataSet ds = new Consign.DS.CNItemDS();
            Assert.True(newItem("RAGI1", "RAGI", ds));
            ErrorData errorData = new ErrorData();
            DataSet again = new Consign.DS.CNItemDS();
            // A second insert under the same code fails and leaves one row.
            Assert.False(newItem("RAGI1", "FINGER MILLET", again, errorData));
            Assert.Equal("Item Code RAGI1 already exists", errorData.Tables[0].Rows[0]["ErrorMsg"]);
            Assert.Equal(1, count("ConsItem", "CitCode = 'RAGI1'"));

            // the item itself may be saved again under its own code
            ds.Tables["ConsItem"].Rows[0]["ItName"] = "RAGI MILLET";
            // Updating the first item under its own code is not a duplicate.
            Assert.True(new CNItem().update((Consign.DS.CNItemDS)ds, new ErrorData()));

            Consign.DS.CNItemDS group = new Consign.DS.CNItemDS();
            BusinessRules.BusinessHelper.CreateBlank(group, "ConsItem", BusinessRules.BusinessHelper.getTranNumber());
            group.ConsItem.Rows[0]["ItName"] = "RAGI";
            group.ConsItem.Rows[0]["ItParentId"] = "#ROOT";
            // The first group named RAGI goes in; the item named RAGI is no obstacle.
            Assert.True(new CNItemGroup().insert(group, new ErrorData()));
            Consign.DS.CNItemDS group2 = new Consign.DS.CNItemDS();
            BusinessRules.BusinessHelper.CreateBlank(group2, "ConsItem", BusinessRules.BusinessHelper.getTranNumber());
            group2.ConsItem.Rows[0]["ItName"] = "RAGI";
            errorData = new ErrorData();
            // A second group named RAGI is refused even with no parent set.
            Assert.False(new CNItemGroup().insert(group2, errorData));
            Assert.Equal("Group Name RAGI already exists", errorData.Tables[0].Rows[0]["ErrorMsg"]);
        }

        /// <summary>
        /// Inserts an item whose id and code are both code, with the root group and BAG/KG units.
        /// Returns the insert result and puts errors into errorData when one is given.
        /// </summary>
        internal static bool newItem(string code, string name, DataSet ds, ErrorData errorData = null)
        {
            // Passing code as the blank's id makes ConsItemId equal the code, which the tests' SQL
            // relies on.
            BusinessRules.BusinessHelper.CreateBlank(ds, "ConsItem", code);
            DataRow dr = ds.Tables["ConsItem"].Rows[0];
            dr["CitCode"] = code;
            dr["ItName"] = name;
            dr["ItAliasName"] = name;
            dr["ItParentId"] = "#ROOT";
            dr["UnitId"] = "BAG";
            dr["TUnitId"] = "KG";
            dr["Mid"] = "#MCNITEM";
            return new CNItem().insert((Consign.DS.CNItemDS)ds, errorData ?? new ErrorData());
        }

        // answers the next modal dialog of type T: types the text into the field, saves and closes it (no field: closes it)
        private static void inDialog<T>(string field, string text) where T : Form
        {
            // Polls every 50 ms; it must be armed before the call that opens the modal dialog.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        // Stopping first keeps a later tick from acting on the form again while it
                        // saves or closes.
                        timer.Stop();
                        if (field != null)
                        {
                            type(f, field, text);
                            Screens.call(f, "save");
                        }
                        f.Close();
                        return;
                    }
            };
            timer.Start();
        }

        internal static void type(Form form, string field, string text)
        {
            Screens.get<Control>(form, field).Text = text;
        }

        private static void setValue(Form form, string combo, object value)
        {
            ((Infragistics.Win.UltraWinGrid.UltraCombo)Screens.get<Control>(form, combo)).Value = value;
        }

        private static object value(Form form, string combo)
        {
            return ((Infragistics.Win.UltraWinGrid.UltraCombo)Screens.get<Control>(form, combo)).Value;
        }

        internal static object scalar(string sql)
        {
            return new DBHelper().getScalar(sql);
        }

        internal static int count(string table, string condiString)
        {
            // The condition is pasted into the SQL as written, so callers quote their own values.
            return Convert.ToInt32(scalar("SELECT COUNT(*) FROM " + table + " WHERE " + condiString));
        }
    }
}
