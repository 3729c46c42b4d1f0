/*
 * A text pattern matcher built on a lookup pattern; every match yields a new StandardSection
 * regardless of match content.
 */
using System.Text.RegularExpressions;

#nullable disable
internal sealed class PatternMatchHandler : TextPatternMatcher
{
  public PatternMatchHandler()
    : base(StringLookup.GetString(-1399676694), false)
  {
  }

  protected override NamedItem3 CreateResult(Match match)
  {
    return new StandardSection();
  }
}
