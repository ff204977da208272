/*
 * Wraps one company combo for choosing a sub-account of a control account, and rebuilds its list
 * whenever the control account changes. Setting searchPfix or linkAcMastID, or calling fillCombo,
 * reloads the data source through loadList. searchedValue and subAcnoValue both read and write the
 * combo's Value. OnEnter records the value held when focus arrives, so callers can tell whether
 * the user changed it.
 */
using System;
using System.Windows.Forms;
using WindowsControlLibraryInfragistic;

namespace WinUI.Admin_Controls
{
    /// <summary>
    /// Sub-account (A/c No.) picker: Controls[0] is the combo of the sub-accounts of the control account
    /// searchPfix (or, when that is empty, linkAcMastID); AcSubId as value, AcNo shown.
    /// </summary>
    public class SubAcno : UserControl
    {
        private UCComboBox cmbAcSub = new UCComboBox();
        private string _searchPfix = string.Empty, _linkAcMastID = string.Empty;
        /// <summary>
        /// Holds searchedValue as it was when the control last got focus; it is empty if the combo
        /// had no value then.
        /// </summary>
        public string oldSearchedValue;
        public int allowClosedAc;

        public SubAcno()
        {
            cmbAcSub.Dock = DockStyle.Fill;
            cmbAcSub.ValueMember = "AcSubId";
            cmbAcSub.DisplayMember = "AcNo";
            Controls.Add(cmbAcSub);
            Size = new System.Drawing.Size(150, 21);
        }

        public object subAcnoValue
        {
            get { return cmbAcSub.Value; }
            set { cmbAcSub.Value = value; }
        }

        /// <summary>the chosen AcSubId, empty when none</summary>
        public string searchedValue
        {
            get { return cmbAcSub.Value == null ? string.Empty : cmbAcSub.Value.ToString(); }
            // An empty or null id is stored as null, so the combo shows no selection and the
            // getter gives back an empty string.
            set { cmbAcSub.Value = string.IsNullOrEmpty(value) ? null : value; }
        }

        public string searchedDisplay
        {
            get { return cmbAcSub.Text; }
            set { cmbAcSub.Text = value; }
        }

        public string searchPfix
        {
            get { return _searchPfix; }
            // Each assignment reloads the list at once, even when the value is unchanged.
            set { _searchPfix = value ?? string.Empty; loadList(); }
        }

        public string linkAcMastID
        {
            get { return _linkAcMastID; }
            set { _linkAcMastID = value ?? string.Empty; loadList(); }
        }

        /// <summary>lists the sub-accounts of control account acHeadId and shows acSubId</summary>
        public void fillCombo(string acHeadId, string acSubId)
        {
            // The field is set before loadList and the value is set after it, so acSubId is looked
            // up in the new list and not the old one.
            _searchPfix = acHeadId ?? string.Empty;
            loadList();
            searchedValue = acSubId;
        }

        protected override void OnEnter(EventArgs e)
        {
            oldSearchedValue = searchedValue;
            base.OnEnter(e);
        }

        private void loadList()
        {
            // searchPfix wins over linkAcMastID. With searchPfix "" and linkAcMastID "12", account
            // 12's sub-accounts are listed. With both empty, the data source is null and the list
            // is empty.
            string acmastId = _searchPfix != string.Empty ? _searchPfix : _linkAcMastID;
            cmbAcSub.DataSource = acmastId == string.Empty ? null : new BusinessRules.SubAccount().getSubAcList(acmastId);
        }
    }
}
