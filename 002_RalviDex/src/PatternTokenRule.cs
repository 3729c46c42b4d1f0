/*
 * Regex matcher over a looked-up pattern that wraps each match's text in a TextNamedItem.
 */
using System.Text.RegularExpressions;

#nullable disable

internal sealed class PatternTokenRule : TextPatternMatcher
{
  public PatternTokenRule()
    : base(StringLookup.GetString(-1399736658), true)
  {
  }

  protected override NamedItem3 CreateResult(Match match) => new TextNamedItem(match.Value);
}
