/*
 * Pattern matcher whose every match yields a new StandardStringSource; the match itself is not
 * read.
 */
using System.Text.RegularExpressions;

internal sealed class PatternRule2 : TextPatternMatcher
{
    public PatternRule2() : base(StringLookup.GetString(-1399410859), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new StandardStringSource();
    }
}
