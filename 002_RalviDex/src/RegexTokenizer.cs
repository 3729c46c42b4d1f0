/// <summary>
/// Matches a fixed looked-up pattern through the base class and wraps each match's text in a
/// TextToken.
/// </summary>
internal sealed class RegexTokenizer : TextPatternMatcher {
    public RegexTokenizer() : base(StringLookup.GetString(-1399813559), false) {
    }

    protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match) {
        return new TextToken(match.Value);
    }
}
