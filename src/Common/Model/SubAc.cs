namespace Common.Model
{
    /// <summary>
    /// A sub-account's properties (BusinessRules.SubAccount.getSubAcCommonAcProperties).
    /// </summary>
    public class SubAc
    {
        public string name;
    }
}
