/*
 * Text pattern matcher that produces a new CancelledException item for every match, ignoring the
 * match contents.
 */
#region Using Directives

using System.Text.RegularExpressions;

#endregion

internal sealed class PatternMatchRule: TextPatternMatcher
{
	public PatternMatchRule()
		: base(StringLookup.GetString(-1399411667), false) { }

	protected override NamedItem3 CreateResult(Match match)
	{
		return new CancelledException();
	}
}
