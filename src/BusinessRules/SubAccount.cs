using System;
using System.Data;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// Sub-accounts (table AcSub) of the control accounts. The methods taking one sub-account take its AcSubId.
    /// </summary>
    public class SubAccount
    {
        /// <summary>
        /// The sub-accounts of a control account: AcSubId, AcNo, Name, Closed, Disabled.
        /// </summary>
        public DataSet getSubAcList(string acmastId)
        {
            return new DBHelper().getDataSet("SELECT AcSubId, AcNo, Name, Closed, Disabled FROM AcSub WHERE AcmastId = " +
                DBHelper.quote(acmastId) + " ORDER BY AcNo");
        }

        public int isClosed(string acSubId)
        {
            return Convert.ToInt32(new DBHelper().getScalar("SELECT Closed FROM AcSub WHERE AcSubId = " + DBHelper.quote(acSubId)));
        }

        public int isDisabled(string acSubId)
        {
            return Convert.ToInt32(new DBHelper().getScalar("SELECT Disabled FROM AcSub WHERE AcSubId = " + DBHelper.quote(acSubId)));
        }

        public Common.Model.SubAc getSubAcCommonAcProperties(string acSubId)
        {
            Common.Model.SubAc subAc = new Common.Model.SubAc();
            subAc.name = Convert.ToString(new DBHelper().getScalar("SELECT Name FROM AcSub WHERE AcSubId = " + DBHelper.quote(acSubId)));
            return subAc;
        }
    }
}
