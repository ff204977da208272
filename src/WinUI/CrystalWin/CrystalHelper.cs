using System.Data;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using Common;

namespace WinUI.CrystalWin
{
    public static class CrystalHelper
    {
        /// <summary>writes the schema of a report's data beside the reports, for designing the report</summary>
        public static void writeXmlSchema(DataSet ds, string fileName)
        {
            string path = WinUIHelper.getReportPath(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            ds.WriteXmlSchema(path);
        }

        /// <summary>the parameters every report gets: company, location, the location the report covers, user</summary>
        public static void setCommonParametersToReports(ReportDocument rDoc, string locId, string viewLocId)
        {
            rDoc.SetParameterValue("CompanyId", Settings.companyInfo.companyID);
            rDoc.SetParameterValue("LocId", locId);
            rDoc.SetParameterValue("ViewLocId", viewLocId);
            rDoc.SetParameterValue("UserId", Settings.userInfo.userId);
        }
    }
}
