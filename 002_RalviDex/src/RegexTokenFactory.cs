/*
 * Pattern matcher with a fixed pattern that returns a new DefaultNamedItem for each match,
 * ignoring what the match contains.
 */
using System.Text.RegularExpressions;

internal sealed class RegexTokenFactory : TextPatternMatcher {
    public RegexTokenFactory() : base(StringLookup.GetString(-1399411505), false) {
    }

    protected override NamedItem3 CreateResult(Match match) {
        return new DefaultNamedItem();
    }
}
