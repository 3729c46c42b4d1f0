/*
 * A text pattern matcher built on a lookup pattern; every match yields a new DefaultDialog
 * regardless of match content.
 */
using System.Text.RegularExpressions;

#nullable disable
internal sealed class LinePatternHandler : TextPatternMatcher
{
  public LinePatternHandler()
    : base(StringLookup.GetString(-1399410876), false)
  {
  }

  protected override NamedItem3 CreateResult(Match match)
  {
    return new DefaultDialog();
  }
}
