/*
 * Matches a looked-up pattern through TextPatternMatcher and wraps each matched text in a
 * StringResult.
 */
using System.Text.RegularExpressions;

internal sealed class PrimaryTokenRule : TextPatternMatcher {
    public PrimaryTokenRule() : base(StringLookup.GetString(-1399411284), false) {
    }

    protected override NamedItem3 CreateResult(Match match) {
        return new StringResult(match.Value);
    }
}
