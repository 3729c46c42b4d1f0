/*
 * Text pattern matcher created with a looked-up pattern and a false flag; it turns every match
 * into a new ReferenceToken.
 */
using System.Text.RegularExpressions;

internal sealed class MatchResultHandler : TextPatternMatcher
{
    public MatchResultHandler() : base(StringLookup.GetString(-1399738007), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new ReferenceToken();
    }
}
