using System;
using System.Data;
using System.Windows.Forms;
using WindowsControlLibraryInfragistic;
using Consign.DAL;

namespace WinUI.Admin_Controls
{
    /// <summary>
    /// Consignment item picker, used as the item-code cell editor of the bill grids: Controls[0] is the item combo
    /// (ConsItemId as value, CitCode shown). The search looks in ConsItem (items, not groups) of searchLocID.
    /// </summary>
    public class ConsItGNo : UserControl
    {
        private UCComboBox cmbConsItem = new UCComboBox();
        public string searchedValue = string.Empty, searchedItName = string.Empty;
        public string oldValue = string.Empty, oldItName = string.Empty, searchLocID = string.Empty;

        public ConsItGNo()
        {
            cmbConsItem.Dock = DockStyle.Fill;
            cmbConsItem.LimitToList = false;
            Controls.Add(cmbConsItem);
            Size = new System.Drawing.Size(150, 21);
        }

        /// <summary>the combo lists the given items (ConsItemId, CitCode, ItName)</summary>
        public void fillCombo(DataSet ds)
        {
            cmbConsItem.ValueMember = "ConsItemId";
            cmbConsItem.DisplayMember = "CitCode";
            cmbConsItem.DataSource = ds;
        }

        /// <summary>the combo lists every item</summary>
        public void refreshControl()
        {
            fillCombo(getItems(string.Empty));
        }

        /// <summary>true when text is an item's code or id; searchedValue and searchedItName then hold the item</summary>
        public bool validate_Data(string text)
        {
            DataSet ds = getItems(" AND (CitCode = " + DBHelper.quote(text) + " OR ConsItemId = " + DBHelper.quote(text) + ")");
            if (string.IsNullOrEmpty(text) || ds.Tables[0].Rows.Count == 0) return false;
            pick(ds.Tables[0].Rows[0]);
            return true;
        }

        /// <summary>
        /// lets the user pick an item whose code or name contains searchText; one match is taken at once.
        /// Nothing picked: searchedValue is searchText's item, or empty.
        /// </summary>
        public void dropDown(string searchText)
        {
            string like = DBHelper.quote("%" + searchText + "%");
            DataSet ds = getItems(" AND (CitCode LIKE " + like + " OR ItName LIKE " + like + ")");
            if (!validate_Data(searchText))
            {
                searchedValue = string.Empty;
                searchedItName = string.Empty;
            }
            if (ds.Tables[0].Rows.Count == 1) pick(ds.Tables[0].Rows[0]);
            if (ds.Tables[0].Rows.Count <= 1) return;
            using (Form dlg = new Form())
            {
                ListBox lstItems = new ListBox();
                lstItems.Dock = DockStyle.Fill;
                foreach (DataRow dr in ds.Tables[0].Rows)
                    lstItems.Items.Add(dr["CitCode"] + "  " + dr["ItName"]);
                lstItems.DoubleClick += delegate { dlg.DialogResult = DialogResult.OK; };
                lstItems.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) dlg.DialogResult = DialogResult.OK; };
                dlg.Text = "Select Item";
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ClientSize = new System.Drawing.Size(320, 300);
                dlg.ShowInTaskbar = false;
                dlg.Controls.Add(lstItems);
                if (dlg.ShowDialog() == DialogResult.OK && lstItems.SelectedIndex >= 0)
                    pick(ds.Tables[0].Rows[lstItems.SelectedIndex]);
            }
        }

        private void pick(DataRow dr)
        {
            searchedValue = dr["ConsItemId"].ToString();
            searchedItName = dr["ItName"].ToString();
        }

        private DataSet getItems(string condiString)
        {
            if (!string.IsNullOrEmpty(searchLocID)) condiString += " AND LocId = " + DBHelper.quote(searchLocID);
            return new DBHelper().getDataSet("SELECT ConsItemId, CitCode, ItName FROM ConsItem WHERE IsGroup = 0" + condiString + " ORDER BY CitCode");
        }
    }
}
