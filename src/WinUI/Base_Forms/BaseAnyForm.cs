using System.Windows.Forms;

namespace WinUI.Base_Forms
{
    /// <summary>Base of the plain dialogs (pickers) opened from a screen.</summary>
    public class BaseAnyForm : Form
    {
        public BaseAnyForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }
    }
}
