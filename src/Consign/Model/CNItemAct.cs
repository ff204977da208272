namespace Consign.Model
{
    /// <summary>Units of a consignment item.</summary>
    public class CNItemAct
    {
        public string unitId;
        public string tunitId;
    }
}
