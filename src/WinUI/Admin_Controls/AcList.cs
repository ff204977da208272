using System;
using System.Windows.Forms;
using WindowsControlLibraryInfragistic;

namespace WinUI.Admin_Controls
{
    /// <summary>GL account picker: Controls[0] is the account combo (AcmastId as value).</summary>
    public class AcList : UserControl
    {
        private UCComboBox cmbAcmast = new UCComboBox();

        public AcList()
        {
            cmbAcmast.Dock = DockStyle.Fill;
            cmbAcmast.ValueMember = "AcmastId";
            cmbAcmast.DisplayMember = "Account";
            Controls.Add(cmbAcmast);
            Size = new System.Drawing.Size(200, 21);
        }

        /// <summary>the chosen account (AcmastId), null when none</summary>
        public object aclistValue
        {
            get { return cmbAcmast.Value; }
            set { cmbAcmast.Value = value; }
        }

        /// <summary>lists the accounts of one account list, e.g. "SHARE"</summary>
        public void setAcListCombo(string acListType)
        {
            cmbAcmast.DataSource = new BusinessRules.Account().getAcList(acListType);
        }
    }
}
