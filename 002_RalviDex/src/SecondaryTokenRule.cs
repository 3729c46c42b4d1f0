/*
 * Matches a looked-up pattern through TextPatternMatcher and wraps each matched text in a TextTag.
 */
using System.Text.RegularExpressions;

internal sealed class SecondaryTokenRule : TextPatternMatcher {
    public SecondaryTokenRule() : base(StringLookup.GetString(-1399411682), false) {
    }

    protected override NamedItem3 CreateResult(Match match) {
        return new TextTag(match.Value);
    }
}
