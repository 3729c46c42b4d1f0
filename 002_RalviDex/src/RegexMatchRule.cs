/// <summary>
/// Text matcher that turns each match into a MessageException2 built from the matched text.
/// </summary>
internal sealed class RegexMatchRule : TextPatternMatcher
{
    public RegexMatchRule()
        : base(StringLookup.GetString(-1399813563), true)
    {
    }

    protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match)
    {
        return new MessageException2(match.Value);
    }
}
