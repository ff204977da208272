using System.Data;

namespace Consign.DS
{
    /// <summary>A-Bill: master, additional data, stored lots (ConsRefM, one per item line) and item lines (ConsRef_F).</summary>
    public class CNABillDS : DataSet
    {
        public CNABillDS()
        {
            DataSetName = "CNABillDS";
            DSHelper.addTable(this, "ConsABillM", DSHelper.ConsABillM);
            DSHelper.addTable(this, "ConsABillAdd", DSHelper.ConsABillAdd);
            DSHelper.addTable(this, "ConsRefM", "ConsRefMId,ConsABillMId,ConsItemId");
            DSHelper.addTable(this, "ConsRef_F", DSHelper.ConsRef_F);
        }
    }
}
