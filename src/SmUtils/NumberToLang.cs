namespace SmUtils
{
    /// <summary>
    /// Amounts in words for the printed bills; the bills here are printed without them, so it has no members yet.
    /// </summary>
    public class NumberToLang
    {
    }
}
