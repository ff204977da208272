/*
 * Prints or previews the note for the bill loaded in the form. It looks up the bill's transaction
 * subtype, whose row names the report file and sets whether to print directly. It then fetches the
 * note's data, writes its XML schema, binds a Crystal report to it and sends it to the printer or
 * to a viewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WinUI;
using WinUI.Base_Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Consign.DS;
using Inventory.DS;

namespace ConsignUI
{
    public partial class CNDNoteDetail : BaseForm
    {
        private void printDNote()
        {
            // Uses only the first master row; an empty table throws here.
            DataRow dr = cNDNoteDS.ConsABillM.Rows[0];

            BusinessRules.BillSet bSet = new BusinessRules.BillSet();
            BusinessRules.Loc loc = new BusinessRules.Loc();
            DataSet dsVcSubType = bSet.getById(dr["VcTypeSubID"].ToString());

            DataRow drVcSubType = dsVcSubType.Tables[0].Rows[0];

            // The value must parse as an integer. Only 1 means direct print; any other value opens
            // the viewer.
            int isDirectPrint = int.Parse(drVcSubType["IsDirectPrint"].ToString());

            // A null or empty RepName means no report is set up, so the else branch shows a
            // configuration message instead.
            if (!drVcSubType.IsNull("RepName") && drVcSubType["RepName"].ToString() != string.Empty)
            {
                bool isPrint = true;
                if (isDirectPrint == 1)
                {
                    // Answering No cancels printing. Preview mode never asks.
                    if (WinUIHelper.msgbox("Do you want to print?", MsgButtonsEnum.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        isPrint = false;
                    }
                }
                if (isPrint)
                {
                    Consign.CNDNote billPrint = new Consign.CNDNote();

                    DataSet ds = billPrint.getDNote(dr["ConsABillMId"].ToString());

                    WinUI.CrystalWin.CrystalHelper.writeXmlSchema(ds, "ABILLReport.xml");

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rDoc.Load(WinUIHelper.getReportPath(drVcSubType["RepName"].ToString()));
                    // The report reads the same dataset whose schema was just written.
                    rDoc.SetDataSource(ds);
                    SmUtils.NumberToLang numToWord = new SmUtils.NumberToLang();
                    WinUI.CrystalWin.CrystalHelper.setCommonParametersToReports(rDoc, dr["LocId"].ToString(), "#ALL");
                    if (isDirectPrint == 1)
                    { WinUI.CrystalWin.Viewer.reportViewer.printReport(rDoc); }
                    else
                    { WinUI.CrystalWin.Viewer.reportViewer.showReport(rDoc); }

                }
            }
            else
            {
                WinUIHelper.msgbox("Report Setting not properly mentioned for this Transaction Type..\r\nVerify Administrator-Configuration-Transaction Type Setting-Accounting..");
            }

        }
    }
}
