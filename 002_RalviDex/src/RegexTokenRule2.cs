/*
 * Matches a looked-up pattern and yields a new KeywordToken for each match, ignoring the matched
 * text.
 */
using System.Text.RegularExpressions;

internal sealed class RegexTokenRule2 : TextPatternMatcher
{
    public RegexTokenRule2() : base(StringLookup.GetString(-1399417574), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
      return new KeywordToken();
    }
}
