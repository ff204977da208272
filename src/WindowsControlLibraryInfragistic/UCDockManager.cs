using System;
using Infragistics.Win.UltraWinDock;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company dock manager: an UltraDockManager (the find panel of the list forms).
    /// </summary>
    public class UCDockManager : UltraDockManager
    {
        public UCDockManager()
        {
        }
    }
}
