using System.Text;
using System.Text.RegularExpressions;
using Esprima;

internal sealed class PatternRule3 : TextPatternMatcher
{
    public PatternRule3() : base(StringLookup.GetString(-1399410893), false) { }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new EmptyNamedItem();
    }
}

internal sealed class ReferenceToken : NamedItem3
{
    public ReferenceToken() : base(StringLookup.GetString(-1399738007)) {}
}
