using System;
using Infragistics.Win.UltraWinEditors;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company text box: an UltraTextEditor.
    /// </summary>
    public class UCTextEditor : UltraTextEditor
    {
    }
}
