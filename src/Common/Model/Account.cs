namespace Common.Model
{
    /// <summary>
    /// A GL account's properties (BusinessRules.Account.getAcProperties).
    /// </summary>
    public class Account
    {
        public int hassubac;    // 1 = a control account with its own sub-accounts
        public int linksub;     // 1 = takes a sub-account of another control account
    }
}
