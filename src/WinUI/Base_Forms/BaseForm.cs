/*
 * Each toolbar click is routed by its key to a virtual action method that screens override. The
 * actions share four pieces of state: entry (New, View or Modify), displayID (the record's key),
 * baseTempDS (the loaded data) and the table and key column names. The status actions
 * (authenticate, unlock, cancel) update one column of that table for displayID and then reload the
 * record through view(). After most actions the checking boxes are refilled from the first row of
 * the loaded table.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Common;
using Consign.DAL;

namespace WinUI.Base_Forms
{
    /// <summary>
    /// Base of every detail screen: the toolbar, the save type, the checking (entered/verified/approved) controls,
    /// and the record life cycle (entry New after add, View after view, Modify after a permitted modify).
    /// </summary>
    public partial class BaseForm : Form
    {
        private static readonly string[] toolKeys = { "Add", "Modify", "Delete", "Save", "Print", "Find", "Refresh", "Reset",
            "Back", "Export", "Read XML", "Authenticate", "Unlock", "Cancel", "Exit" };

        /// <summary>
        /// displayID empty or null means no record is loaded, so showActive() opens a new entry.
        /// mid is the menu id passed to every rights check.
        /// </summary>
        public string displayID, entityID, entityID1, entityID2, mid;
        public BaseListForm listForm;
        /// <summary>
        /// Entry starts as New; add(), view() and a permitted modify() move it between New, View
        /// and Modify.
        /// </summary>
        protected EntryEnum entry = EntryEnum.New;
        protected ActionEnum action = ActionEnum.None;
        protected SaveModeEnum saveMode = SaveModeEnum.Normal;
        /// <summary>
        /// Print, export and Read XML do nothing while baseTempDS is null; modifiedDS holds the
        /// rows last read from an XML file.
        /// </summary>
        protected DataSet baseTempDS, modifiedDS;
        /// <summary>
        /// The table name and key column are used to build the SQL, to name the export file and to
        /// find the key in a read file.
        /// </summary>
        protected string baseTempFactTblName, baseTempFactTblFieldName;

        public BaseForm()
        {
            InitializeComponent();
            DataTable saveTypes = new DataTable("SaveType");
            saveTypes.Columns.Add("SaveTypeId", typeof(int));
            saveTypes.Columns.Add("Name");
            // The rows store the enum values as ints, so save() can cast the selected value
            // straight back to SaveModeEnum.
            saveTypes.Rows.Add((int)SaveModeEnum.Normal, "Normal");
            saveTypes.Rows.Add((int)SaveModeEnum.SaveInTempOnly, "Entry only");
            cmbSaveType.ValueMember = "SaveTypeId";
            cmbSaveType.DisplayMember = "Name";
            cmbSaveType.DataSource = saveTypes;
            cmbSaveType.Value = (int)SaveModeEnum.Normal;
        }

        /// <summary>closing validates the active control only, as on .NET (Mono's Form validates every child on close)</summary>
        public override bool ValidateChildren()
        {
            return Validate();
        }

        #region opening
        public void showPermitted()
        {
            // isPermitted shows its own refusal message, so a denied screen just stays hidden.
            if (!WinUIHelper.isPermitted(mid)) return;
            Show();
            Activate();
        }

        public void showDialogPermitted()
        {
            if (WinUIHelper.isPermitted(mid)) ShowDialog();
        }

        public virtual void showActive()
        {
            if (string.IsNullOrEmpty(displayID))
                add();
            else
                view();
            // The boxes are refilled after either path so they match whichever record, or none, is
            // now loaded.
            refreshcheckingCtrls();
        }
        #endregion

        #region actions
        protected virtual void buildCombo() { }

        protected virtual void bindControls() { }

        protected virtual void setControls() { }

        public virtual DataSet fill()
        {
            return baseTempDS;
        }

        protected virtual void add()
        {
            entry = EntryEnum.New;
            // The loop recurses, so controls nested in panels and group boxes are enabled too.
            enableControls(Controls);
        }

        /// <summary>opens every field for a new entry; the screen then locks what it keeps fixed</summary>
        private static void enableControls(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                c.Enabled = true;
                enableControls(c.Controls);
            }
        }

        protected virtual void view()
        {
            entry = EntryEnum.View;
        }

        protected virtual bool modify()
        {
            // A cancelled record ("1") cannot be modified. With no displayID, getStatus returns
            // null and Convert.ToString gives "", so only the entry and right checks apply.
            if (entry != EntryEnum.View || !allowed("AllowModify") || Convert.ToString(getStatus("Cancelled")) == "1") return false;
            entry = EntryEnum.Modify;
            return true;
        }

        protected void modifyRefresh()
        {
            entry = EntryEnum.Modify;
            refreshcheckingCtrls();
        }

        protected virtual bool delete()
        {
            // The base deletes nothing. It returns true only in View, with AllowDelete, and after
            // the user answers Yes; the default button is No.
            return entry == EntryEnum.View && allowed("AllowDelete")
                && WinUIHelper.msgbox("Do you want to delete this record?", MsgButtonsEnum.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        protected virtual void save()
        {
            // A null combo value keeps the previous save mode.
            if (cmbSaveType.Value != null) saveMode = (SaveModeEnum)Convert.ToInt32(cmbSaveType.Value);
        }

        protected virtual void print()
        {
            if (baseTempDS == null) return;
            CrystalDecisions.CrystalReports.Engine.ReportDocument rDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            rDoc.SetDataSource(baseTempDS);
            WinUI.CrystalWin.Viewer.reportViewer.showReport(rDoc);
        }

        protected virtual void find()
        {
            // Nothing happens once the list screen has been closed and disposed.
            if (listForm == null || listForm.IsDisposed) return;
            listForm.Show();
            listForm.Activate();
        }

        protected virtual void refresh()
        {
            if (entry == EntryEnum.New)
            {
                // Clearing displayID makes the refreshed screen a fresh blank entry, not the last
                // added record.
                displayID = null;
                add();
            }
            else
                view();
        }

        protected virtual void refreshAfterSave()
        {
            txtErrorDatas.Text = string.Empty;
            txtErrorDatas.Visible = false;
        }

        protected virtual void reset()
        {
            // Unlike refresh(), displayID is kept here.
            if (entry == EntryEnum.New)
                add();
            else
                view();
        }

        protected virtual void back()
        {
            // The list is shown before Close(), since the form is disposed afterwards.
            find();
            Close();
        }

        protected virtual void export()
        {
            if (baseTempDS == null) return;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export");
            Directory.CreateDirectory(folder);
            // For example, table "Item" and displayID "42" give Export\Item_42.xml beside the
            // program. WriteXml replaces any earlier file of that name.
            string file = Path.Combine(folder, baseTempFactTblName + "_" + displayID + ".xml");
            baseTempDS.WriteXml(file);
            WinUIHelper.msgbox("Exported to " + file);
        }

        protected virtual void readXml()
        {
            if (baseTempDS == null) return;
            readXml(baseTempDS);
        }

        protected void readXml(DataSet ds)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XML files|*.xml";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // Clone copies the schema without rows. With IgnoreSchema, only data that fits the
            // screen's own tables and columns is loaded.
            modifiedDS = ds.Clone();
            modifiedDS.ReadXml(dlg.FileName, XmlReadMode.IgnoreSchema);
            if (modifiedDS.Tables[baseTempFactTblName].Rows.Count == 0)
            {
                WinUIHelper.msgbox("The file holds no record");
                return;
            }
            // The first row's key becomes the record to show.
            displayID = modifiedDS.Tables[baseTempFactTblName].Rows[0][baseTempFactTblFieldName].ToString();
            // The action is Read only for this view() call, so view() can tell a file read from a
            // normal load.
            action = ActionEnum.Read;
            view();
            action = ActionEnum.None;
            refreshcheckingCtrls();
        }

        protected virtual void authenticate()
        {
            // Approval writes the signed-in user's id into ApprovedBy. On success setStatus has
            // already reloaded the record.
            if (entry == EntryEnum.View && allowed("AllowAuthenticate") && setStatus("ApprovedBy", Settings.userInfo.userId))
                WinUIHelper.msgbox("Record authenticated");
        }

        protected virtual void unlock()
        {
            // Unlocking sets Cancelled to "0", which lets modify() work again.
            if (entry == EntryEnum.View && allowed("AllowModify") && setStatus("Cancelled", "0"))
                WinUIHelper.msgbox("Record unlocked");
        }

        protected virtual void cancel()
        {
            // Cancelling sets Cancelled to "1", which makes modify() refuse the record.
            if (entry == EntryEnum.View && allowed("AllowDelete") && setStatus("Cancelled", "1"))
                WinUIHelper.msgbox("Record cancelled");
        }
        #endregion

        /// <summary>shows who entered, verified and approved the record, and where</summary>
        protected void refreshcheckingCtrls()
        {
            // A missing dataset, table name or row leaves every box blank.
            DataTable table = baseTempDS == null || baseTempFactTblName == null ? null : baseTempDS.Tables[baseTempFactTblName];
            DataRow dr = table == null || table.Rows.Count == 0 ? null : table.Rows[0];
            txtEntBy.Text = columnText(dr, "EntBy");
            txtVerifiedBy.Text = columnText(dr, "VerifiedBy");
            txtApprovedBy.Text = columnText(dr, "ApprovedBy");
            txtLocation.Text = columnText(dr, "LocId");
            txtPhid.Text = columnText(dr, "PhId");
        }

        private static string columnText(DataRow dr, string column)
        {
            // A column the table lacks gives an empty string, as does a DBNull value.
            return dr == null || !dr.Table.Columns.Contains(column) ? string.Empty : dr[column].ToString();
        }

        private bool allowed(string right)
        {
            // Rights are looked up fresh on each call, for the signed-in user on this screen's
            // mid.
            return new BusinessRules.UserRights().hasRight(Settings.userInfo.userId, mid, right);
        }

        private string keyCondition()
        {
            // Only displayID is passed through DBHelper.quote; the key column name is inserted as
            // it is.
            return " WHERE " + baseTempFactTblFieldName + " = " + DBHelper.quote(displayID);
        }

        private object getStatus(string column)
        {
            // Null means there is no record to ask about.
            if (string.IsNullOrEmpty(displayID) || baseTempFactTblName == null) return null;
            return new DBHelper().getScalar("SELECT " + column + " FROM " + baseTempFactTblName + keyCondition());
        }

        private bool setStatus(string column, string value)
        {
            try
            {
                // On a DALException the message is shown, view() is not run, and false stops the
                // caller's success message.
                new DBHelper().execute("UPDATE " + baseTempFactTblName + " SET " + column + " = " + DBHelper.quote(value) + keyCondition());
                view();
                return true;
            }
            catch (DALException dalEx)
            {
                WinUIHelper.showDalException(dalEx);
                return false;
            }
        }

        private void baseToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Add": add(); break;
                case "Modify": modify(); break;
                case "Delete": delete(); break;
                // Save is ignored while a record is only being viewed.
                case "Save": if (entry != EntryEnum.View) save(); break;
                case "Print": print(); break;
                case "Find": find(); break;
                case "Refresh": refresh(); break;
                case "Reset": reset(); break;
                // Back and Exit return before the refresh because the form has been closed.
                case "Back": back(); return;
                case "Export": export(); break;
                case "Read XML": readXml(); break;
                case "Authenticate": authenticate(); break;
                case "Unlock": unlock(); break;
                case "Cancel": cancel(); break;
                case "Exit": Close(); return;
                default: return;
            }
            // The check covers an action that closed and disposed the form.
            if (!IsDisposed) refreshcheckingCtrls();
        }

        private void cmdReset_Click(object sender, EventArgs e)
        {
            reset();
            refreshcheckingCtrls();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
