/*
 * Pattern matcher whose result for every match is a new StorageException, whatever the matched
 * text.
 */
using System.Text.RegularExpressions;

internal sealed class FirstPatternRule : TextPatternMatcher
{
    public FirstPatternRule() : base(StringLookup.GetString(-1399394641), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new StorageException();
    }
}
