/*
 * Recognizes a failure pattern looked up from the string table, and returns a new FailureException
 * for each match without using the match's content.
 */
using System.Text.RegularExpressions;

internal sealed class FailurePatternMatcher : TextPatternMatcher
{
    public FailurePatternMatcher() : base(StringLookup.GetString(-1399738015), false)
    {
    }

    // 正規表現にマッチした場合に実行されます。
    protected override NamedItem3 CreateResult(Match match)
    {
        return new FailureException();
    }
}
