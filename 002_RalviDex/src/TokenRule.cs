/*
 * Pattern rule that turns every match of its lookup-string pattern into a new NotFoundException.
 */
using System.Text.RegularExpressions;

internal sealed class NotFoundTokenRule : TextPatternMatcher
{
    public NotFoundTokenRule() : base(StringLookup.GetString(-1399684180), false)
    {
    }
    protected override NamedItem3 CreateResult(Match match)
    {
        return new NotFoundException();
    }
}
