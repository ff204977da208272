using System;
using Infragistics.Win.UltraWinEditors;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company check box: an UltraCheckEditor (also the editor of check box grid columns).
    /// </summary>
    public class ucCheckBoxEditor : UltraCheckEditor
    {
    }
}
