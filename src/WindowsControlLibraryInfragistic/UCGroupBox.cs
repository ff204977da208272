using System;
using Infragistics.Win.Misc;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company group box: an UltraGroupBox.
    /// </summary>
    public class UCGroupBox : UltraGroupBox
    {
    }
}
