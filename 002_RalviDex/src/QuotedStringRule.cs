/// <summary>
/// Pattern rule that turns a match into a TextValueItem holding the raw match and the match with
/// its first and last characters removed.
/// </summary>
internal sealed class QuotedStringRule : TextPatternMatcher
{
    public QuotedStringRule() : base("base64AMP", false)
    {
    }

    protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match sMatch)
    {
        string s = sMatch.Value;
        if (s.Length >= 0)
        {
            s = s.Substring(1, s.Length - 2);
        }
        return new TextValueItem(sMatch.Value, s);
    }
}
