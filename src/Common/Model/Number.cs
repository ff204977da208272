namespace Common.Model
{
    /// <summary>
    /// A numbering configuration (BusinessRules.Nomast.getNoConfig).
    /// </summary>
    public class Number
    {
        public int noEntryType;     // 0 = automatic, 1 = manual
        public int enablePfix;      // 1 = the prefix may be typed (manual numbering)
        public int enableSfix;      // 1 = the suffix may be typed (manual numbering)
        public string sPfix;        // suffix
        public string pPfix;        // prefix
    }
}
