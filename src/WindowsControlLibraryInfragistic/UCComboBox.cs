using System;
using Infragistics.Win.UltraWinGrid;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company combo: an UltraCombo (drop-down list of a DataSet table; DisplayMember shown, ValueMember as Value).
    /// </summary>
    public class UCComboBox : UltraCombo
    {
        private bool _columnSelection;

        public UCComboBox()
        {
            LimitToList = true;
        }

        /// <summary>
        /// Allows the user to pick which drop-down columns are shown.
        /// </summary>
        public bool columnSelection
        {
            get { return _columnSelection; }
            set { _columnSelection = value; }
        }
    }
}
