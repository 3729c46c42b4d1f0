using System.Text.RegularExpressions;

internal sealed class RegexHandler : TextPatternMatcher
{
    public RegexHandler() : base("Core.Resources.Connection_Manager_48x48.png", false)
    {
    }

    /// <summary>
    /// Every match yields a new DefaultToken; the match contents are never read.
    /// </summary>
    protected override NamedItem3 CreateResult(Match match)
    {
        return new DefaultToken();
    }
}
