using System.Data;

namespace Consign.DS
{
    /// <summary>D-Note: master, additional data, item lines taken out of A-Bill lots (ConsRef_F.ConsRefMId)
    /// and the A-Bills the D-Note draws on (ConsABills).</summary>
    public class CNDNoteDS : DataSet
    {
        public CNDNoteDS()
        {
            DataSetName = "CNDNoteDS";
            DSHelper.addTable(this, "ConsABillM", DSHelper.ConsABillM);
            DSHelper.addTable(this, "ConsABillAdd", DSHelper.ConsABillAdd);
            DSHelper.addTable(this, "ConsRef_F", DSHelper.ConsRef_F);
            DSHelper.addTable(this, "ConsABills", "ConsABillsId,ConsABillMId,RefConsABillMId,Flag:i,AcmastId,AcSubId");
        }

        public DataTable ConsABillM { get { return Tables["ConsABillM"]; } }
    }
}
