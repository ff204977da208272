using System;
using Infragistics.Win.UltraWinGrid;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company grid: an UltraGrid with the company's column settings.
    /// </summary>
    public class UCUltraGrid : UltraGrid
    {
        private object _columnChooserClass;
        private string _mandateStartColumnName;
        private string _mandateLastColumnName;

        /// <summary>
        /// The column chooser used for this grid (null: none).
        /// </summary>
        public object ColumnChooserClass
        {
            get { return _columnChooserClass; }
            set { _columnChooserClass = value; }
        }

        /// <summary>
        /// First column of the range a row must fill.
        /// </summary>
        public string mandateStartColumnName
        {
            get { return _mandateStartColumnName; }
            set { _mandateStartColumnName = value; }
        }

        /// <summary>
        /// Last column of the range a row must fill.
        /// </summary>
        public string mandateLastColumnName
        {
            get { return _mandateLastColumnName; }
            set { _mandateLastColumnName = value; }
        }
    }
}
