/*
 * Pattern matcher whose results pair each full match with its text minus the first and last
 * characters, stripped only when the match has two or more characters.
 */
using System.Text;

internal sealed class QuotedStringMatcher : TextPatternMatcher
{
    public QuotedStringMatcher() : base(StringLookup.GetString(-1399411465), false)
    {
    }
    protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match)
    {
        string text = match.Value;
        if (text.Length >= 2)
        {
            text = text.Substring(1, text.Length - 2);
        }
        return new ScopedException(match.Value, text);
    }
}
