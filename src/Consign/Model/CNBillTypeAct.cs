namespace Consign.Model
{
    /// <summary>Settings of a consignment bill sub-type (Allmast row): default party a/c and section.</summary>
    public class CNBillTypeAct
    {
        public string acmastID;
        public string secID;
        public int allowanySec;
    }
}
