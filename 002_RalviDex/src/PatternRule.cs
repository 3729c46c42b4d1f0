/// <summary>
/// Matches a "user:password@" segment and returns a new PlaceholderResult for each match, without
/// reading the match.
/// </summary>
internal sealed class PatternRule : TextPatternMatcher
{
   public PatternRule() : base("(?<user>[0-9_\\p{L}]+):(?<pass>\\S+)@", false)
   {
   }

   protected override NamedItem3 CreateResult(System.Text.RegularExpressions.Match match)
   {
      return new PlaceholderResult();
   }
}
