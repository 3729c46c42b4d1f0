using System.Text.RegularExpressions;

/// <summary>
/// Pattern whose matches produce an empty text item
/// </summary>
internal sealed class PatternRoute : TextPatternMatcher
{
    public PatternRoute()
        : base(StringLookup.GetString(-1399410902), false)
    {
    }

    /// <summary>
    /// Every match produces a new EmptyText, whatever the match contains.
    /// </summary>
    protected override NamedItem3 CreateResult(Match match)
    {
        return new EmptyText();
    }
}
