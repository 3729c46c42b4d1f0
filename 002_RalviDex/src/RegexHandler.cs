/*
 * Gives the base matcher a pattern from StringLookup and turns every match into a new
 * DefaultToken.
 */
using System.Text.RegularExpressions;

internal sealed class RegexHandler : TextPatternMatcher
{
    public RegexHandler() : base(StringLookup.GetString(-1399738023), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new DefaultToken();
    }
}
