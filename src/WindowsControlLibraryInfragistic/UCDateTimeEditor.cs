using System;
using Infragistics.Win.UltraWinEditors;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company date box: an UltraDateTimeEditor; Value is null while empty.
    /// </summary>
    public class UCDateTimeEditor : UltraDateTimeEditor
    {
    }
}
