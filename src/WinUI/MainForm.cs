/*
 * Builds the MDI main window, with a menu made at start-up from the menu rows. A click finds the
 * screen's type by the row's FormName and calls its public static loadlist through reflection,
 * passing the main form and the row's Mid and EntityID.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace WinUI
{
    /// <summary>
    /// The MDI main window. Its menu lists the menu rows; each opens its screen's list through the screen's
    /// static loadlist(mainForm, menuID, entityID).
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip mainMenu = new MenuStrip();

        public MainForm()
        {
            Text = "Consign";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1000, 700);
            WindowState = FormWindowState.Maximized;
            ToolStripMenuItem menuConsign = new ToolStripMenuItem("&Consign");
            // Each row of the first table of the menu list becomes one entry under Consign, in the
            // order the rows come back.
            foreach (DataRow dr in new BusinessRules.MenuMast().getMenuList().Tables[0].Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(dr["Caption"].ToString());
                // The whole row is kept on the item, so the click handler can read FormName, Mid
                // and EntityID without another query.
                item.Tag = dr;
                item.Click += menuItem_Click;
                menuConsign.DropDownItems.Add(item);
            }
            ToolStripMenuItem menuExit = new ToolStripMenuItem("E&xit");
            menuExit.Click += delegate { Close(); };
            mainMenu.Items.Add(menuConsign);
            mainMenu.Items.Add(menuExit);
            MainMenuStrip = mainMenu;
            Controls.Add(mainMenu);
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = (DataRow)((ToolStripMenuItem)sender).Tag;
            // FormName must be the full type name of a class in this assembly. The true argument
            // makes a missing name throw rather than return null.
            Type screen = GetType().Assembly.GetType(dr["FormName"].ToString(), true);
            try
            {
                // Invoke wraps any exception thrown inside loadlist in a
                // TargetInvocationException. The catch unwraps it so the user sees the screen's
                // own message.
                screen.GetMethod("loadlist", BindingFlags.Public | BindingFlags.Static)
                    .Invoke(null, new object[] { this, dr["Mid"].ToString(), dr["EntityID"].ToString() });
            }
            catch (TargetInvocationException ex)
            {
                WinUIHelper.showException(ex.InnerException);
            }
        }
    }
}
