using System;
using Infragistics.Win.UltraWinEditors;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company amount box: an UltraCurrencyEditor, read only (used for totals).
    /// </summary>
    public class UCCurrencyEditor : UltraCurrencyEditor
    {
        public UCCurrencyEditor()
        {
            this.ReadOnly = true;
        }
    }
}
