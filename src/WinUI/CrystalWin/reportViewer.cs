/*
 * Shows a Crystal ReportDocument in a window holding a viewer, or sends it straight to the
 * printer.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace WinUI.CrystalWin.Viewer
{
    /// <summary>The report window.</summary>
    public class reportViewer : Form
    {
        private CrystalReportViewer crystalReportViewer1 = new CrystalReportViewer();

        public reportViewer(ReportDocument rDoc)
        {
            Text = "Report";
            ClientSize = new System.Drawing.Size(700, 500);
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.ReportSource = rDoc;
            Controls.Add(crystalReportViewer1);
        }

        public static void showReport(ReportDocument rDoc)
        {
            // The window is opened modeless, so this returns at once and the caller is not
            // blocked.
            new reportViewer(rDoc).Show();
        }

        public static void printReport(ReportDocument rDoc)
        {
            // Prints one copy, not collated. A start and end page of 0 tell Crystal to print every
            // page.
            rDoc.PrintToPrinter(1, false, 0, 0);
        }
    }
}
