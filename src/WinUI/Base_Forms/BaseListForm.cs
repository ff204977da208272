using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace WinUI.Base_Forms
{
    /// <summary>
    /// Base of the find/list screens: opens the detail screen strDetailFormname (childForm) for a record or a new one.
    /// </summary>
    public partial class BaseListForm : Form
    {
        public string mid, entityID, entityID1, entityID2, strDetailFormname;
        public BaseForm childForm;
        protected bool allowViewAdv;

        public BaseListForm()
        {
            InitializeComponent();
        }

        public void showPermitted()
        {
            if (!WinUIHelper.isPermitted(mid)) return;
            Show();
            Activate();
        }

        /// <summary>opens the detail screen on a new record</summary>
        protected virtual void add()
        {
            nextSql(null);
        }

        /// <summary>makes childForm; true when it is a new one</summary>
        protected virtual bool instance()
        {
            if (childForm != null && !childForm.IsDisposed) return false;
            childForm = (BaseForm)Activator.CreateInstance(GetType().Assembly.GetType(strDetailFormname, true));
            childForm.mid = mid;
            return true;
        }

        protected virtual void find() { }

        protected virtual void nextSql(string strDisplayID) { }

        private void listToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Add": add(); break;
                case "Find": find(); break;
                case "Exit": Close(); break;
            }
        }
    }
}
