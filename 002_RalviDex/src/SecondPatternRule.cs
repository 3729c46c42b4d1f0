/*
 * Pattern matcher whose result for every match is a new DefaultResult, whatever the matched text.
 */
using System.Text.RegularExpressions;

internal sealed class SecondPatternRule : TextPatternMatcher
{
    public SecondPatternRule() : base(StringLookup.GetString(-1399410850), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new DefaultResult();
    }
}
