using System.Text.RegularExpressions;

internal class SrvSchemeParser : RegexSchemeParser
{
    /// <summary>
    /// The plus is escaped because a bare "+" is a regex quantifier. Case-insensitive matching
    /// comes from the base options.
    /// </summary>
    public SrvSchemeParser() : base(@"mongodb\+srv://")
    {
    }

    protected override ConnectionScheme CreateResult(Match match)
    {
        return new SrvPrefixScheme();
    }
}
