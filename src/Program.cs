/*
 * Starts the WinForms application after copying the user, location, company and active PH ids from
 * the App.config appSettings into the shared Settings objects.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Common;

namespace Consign
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            // Settings are filled before any form is built.
            loadSettings();
            Application.EnableVisualStyles();
            Application.Run(new WinUI.MainForm());
        }

        /// <summary>
        /// The user, location and company come from App.config (this module has no sign-in screen).
        /// </summary>
        public static void loadSettings()
        {
            // AppSettings returns null for a missing key, so a missing entry leaves the setting
            // null.
            Settings.userInfo.userId = ConfigurationManager.AppSettings["userId"];
            Settings.locationInfo.locationID = ConfigurationManager.AppSettings["locationID"];
            Settings.companyInfo.companyID = ConfigurationManager.AppSettings["companyID"];
            Settings.companyInfo.ActivePHID = ConfigurationManager.AppSettings["ActivePHID"];
        }
    }
}
