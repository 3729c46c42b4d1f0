/*
 * Turns each match of a looked-up pattern into a LiteralRule holding the matched text.
 */
#nullable disable
using System.Text.RegularExpressions;

internal sealed class RegexRule : TextPatternMatcher
{
  public RegexRule()
    : base(StringLookup.GetString(-1399676516), false)
  {
  }

  protected override NamedItem3 CreateResult(Match match) => new LiteralRule(match.Value);
}
