/*
 * Checks the shared rules behind the master screens, using the item and rack screens as examples.
 * The rules are: a user without rights can neither open a screen nor modify, cancel or unlock a
 * record; a failed save lists its errors and leaves the screen in New on the unsaved record; a
 * concurrent change is raised by the business layer and is overwritten only when the prompt is
 * answered Yes. Every change to shared state (current user, UserRights rows, the pre-set answer)
 * is undone in a finally, so that later tests run with the normal rights.
 */
using System.Windows.Forms;
using Common;
using ConsignUI;
using Consign.DAL;
using Xunit;

namespace Consign.Tests
{
    /// <summary>The rules the screens rest on: rights, and the save path's error and concurrency branches.</summary>
    public class FrameworkTests
    {
        [Fact]
        public void aUserWithoutTheRightCannotOpenTheScreenOrModify()
        {
            Screens.run(delegate ()
            {
                MasterTests.newItem("JOWAR1", "JOWAR", new Consign.DS.CNItemDS());
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    // The current user is kept so that the finally can restore it even when an
                    // assert fails.
                    string user = Settings.userInfo.userId;
                    Settings.userInfo.userId = "CLERK";
                    try
                    {
                        Screens.messages.Clear();
                        CNRackDetail.loadlist(main, "#MCONSRACK", "#CONSRACK");
                        // Without the right no list screen opens and the refusal is the only
                        // message.
                        Assert.Null(Screens.child<CNCommonList>(main));
                        Assert.Equal("You are not permitted to use this screen", Screens.messages[0]);
                    }
                    finally { Settings.userInfo.userId = user; }

                    // Takes away ADMIN's modify and delete rights on the item menu row, just for
                    // the block below.
                    new DBHelper().execute("UPDATE UserRights SET AllowModify = 0, AllowDelete = 0 WHERE UserId = 'ADMIN' AND Mid = '#MCNITEM'");
                    try
                    {
                        CNItemDetail.loadlist(main, "#MCNITEM", "#CNITEM");
                        Screens.call(Screens.child<CNCommonList>(main), "nextSql", "JOWAR1");
                        CNItemDetail detail = Screens.child<CNItemDetail>(main);
                        Screens.messages.Clear();
                        Screens.call(detail, "modify");
                        Assert.Equal("Modification Restricted", Screens.messages[0]);
                        // The refused modify leaves the screen in View.
                        Assert.Equal(EntryEnum.View, Screens.get<EntryEnum>(detail, "entry"));

                        // nor cancel the record, or unlock a cancelled one
                        Screens.call(detail, "cancel");
                        // Cancel is refused as well, so the stored flag stays 0.
                        Assert.Equal(0, MasterTests.scalar("SELECT Cancelled FROM ConsItem WHERE ConsItemId = 'JOWAR1'"));
                        // The record is cancelled directly in the database so that unlock has
                        // something to refuse.
                        new DBHelper().execute("UPDATE ConsItem SET Cancelled = 1 WHERE ConsItemId = 'JOWAR1'");
                        Screens.call(detail, "unlock");
                        Assert.Equal(1, MasterTests.scalar("SELECT Cancelled FROM ConsItem WHERE ConsItemId = 'JOWAR1'"));
                    }
                    finally { new DBHelper().execute("UPDATE UserRights SET AllowModify = 1, AllowDelete = 1 WHERE UserId = 'ADMIN' AND Mid = '#MCNITEM'"); }
                }
            });
        }

        [Fact]
        public void saveShowsTheErrorRowsAndKeepsTheScreenOnTheUnsavedRecord()
        {
            Screens.run(delegate ()
            {
                MasterTests.newItem("MAIZE1", "MAIZE", new Consign.DS.CNItemDS());
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    // The item code is the one inserted just above, so the save must fail on the
                    // duplicate code.
                    CNItemDetail detail = newItem(main, "MAIZE1", "YELLOW MAIZE");
                    Screens.call(detail, "save");
                    TextBox errors = Screens.get<TextBox>(detail, "txtErrorDatas");
                    Assert.True(errors.Visible);
                    // Error rows are numbered from 0, one per line ending in CRLF.
                    Assert.Equal("0. Item Code MAIZE1 already exists\r\n", errors.Text);
                    Assert.Equal(EntryEnum.New, Screens.get<EntryEnum>(detail, "entry"));
                    // The stored item keeps its first name, so nothing was written.
                    Assert.Equal("MAIZE", MasterTests.scalar("SELECT ItName FROM ConsItem WHERE ConsItemId = 'MAIZE1'"));

                    // mended, the same screen saves it
                    MasterTests.type(detail, "txtCitCode", "MAIZE2");
                    Screens.call(detail, "save");
                    Assert.Equal("YELLOW MAIZE", MasterTests.scalar("SELECT ItName FROM ConsItem WHERE ConsItemId = 'MAIZE2'"));
                }
            });
        }

        [Fact]
        public void aConcurrentChangeIsCaughtAndYesOverwritesItForThatSaveOnly()
        {
            Screens.run(delegate ()
            {
                MasterTests.newItem("BAJRA1", "BAJRA", new Consign.DS.CNItemDS());
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    main.Show();
                    CNItemDetail.loadlist(main, "#MCNITEM", "#CNITEM");
                    Screens.call(Screens.child<CNCommonList>(main), "nextSql", "BAJRA1");
                    CNItemDetail detail = Screens.child<CNItemDetail>(main);
                    Screens.call(detail, "modify");
                    MasterTests.type(detail, "txtItName", "PEARL MILLET");
                    // The record is changed behind the open screen, so its dataset now holds
                    // out-of-date values.
                    new DBHelper().execute("UPDATE ConsItem SET ItName = 'CHANGED ELSEWHERE' WHERE ConsItemId = 'BAJRA1'");

                    DALException caught = null;
                    // Updating through the business class directly shows that the conflict is
                    // raised as a DALException.
                    try { new CNItem().update(Screens.get<Consign.DS.CNItemDS>(detail, "cNItemDS"), new ErrorData()); }
                    catch (DALException e) { caught = e; }
                    Assert.Equal(DALException.DALExceptionCode.C01, caught.ErrorCode);

                    // Pre-answers the concurrency prompt; it is cleared in the finally, so later
                    // saves ask again.
                    WinUI.ConcurrencyLog.answer = DialogResult.Yes;
                    try { Screens.call(detail, "save"); }
                    finally { WinUI.ConcurrencyLog.answer = null; }
                    Assert.Equal("PEARL MILLET", MasterTests.scalar("SELECT ItName FROM ConsItem WHERE ConsItemId = 'BAJRA1'"));
                    Assert.Equal(EntryEnum.View, Screens.get<EntryEnum>(detail, "entry"));

                    // the overwrite was for that save only: the next conflict asks again, and No keeps the other change
                    Screens.call(detail, "modify");
                    MasterTests.type(detail, "txtItName", "BAJRI");
                    // A second outside change sets up a fresh conflict for the next save.
                    new DBHelper().execute("UPDATE ConsItem SET ItName = 'CHANGED AGAIN' WHERE ConsItemId = 'BAJRA1'");
                    WinUI.ConcurrencyLog.answer = DialogResult.No;
                    try { Screens.call(detail, "save"); }
                    finally { WinUI.ConcurrencyLog.answer = null; }
                    // The No answer keeps the outside change and drops the screen's edit.
                    Assert.Equal("CHANGED AGAIN", MasterTests.scalar("SELECT ItName FROM ConsItem WHERE ConsItemId = 'BAJRA1'"));
                }
            });
        }

        /// <summary>
        /// Opens a new item from the item list and fills every field a save needs; MasterTests uses
        /// it too.
        /// </summary>
        internal static CNItemDetail newItem(Form main, string code, string name)
        {
            CNItemDetail.loadlist(main, "#MCNITEM", "#CNITEM");
            Screens.call(Screens.child<CNCommonList>(main), "add");
            CNItemDetail detail = Screens.child<CNItemDetail>(main);
            MasterTests.type(detail, "txtCitCode", code);
            MasterTests.type(detail, "txtItName", name);
            MasterTests.type(detail, "txtItAliasName", name);
            ((Infragistics.Win.UltraWinGrid.UltraCombo)Screens.get<Control>(detail, "cmbItParentId")).Value = "#ROOT";
            ((Infragistics.Win.UltraWinGrid.UltraCombo)Screens.get<Control>(detail, "cmbUnitId")).Value = "BAG";
            ((Infragistics.Win.UltraWinGrid.UltraCombo)Screens.get<Control>(detail, "cmbTUnitId")).Value = "KG";
            return detail;
        }
    }
}
