/*
 * Matches sp.SMOUpgrade after optional whitespace at the input's start, reporting it as
 * UnsupportedFormatException.
 */
using System.Text.RegularExpressions;

internal sealed class RegexTokenRule : TextPatternMatcher
{
    public RegexTokenRule() : base("^\\s*sp.SMOUpgrade\\b", false)
    { }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new UnsupportedFormatException(match.Value);
    }
}
