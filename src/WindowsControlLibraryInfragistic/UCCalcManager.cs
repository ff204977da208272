using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinCalcManager;

namespace WindowsControlLibraryInfragistic
{
    /// <summary>
    /// Company calc manager: an UltraCalcManager (grids join it through their CalcManager property).
    /// </summary>
    public class UCCalcManager : UltraCalcManager
    {
        public UCCalcManager(IContainer container) : base(container)
        {
        }
    }
}
