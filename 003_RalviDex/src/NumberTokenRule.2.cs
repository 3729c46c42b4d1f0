/*
 * Matches an optionally signed integer or decimal, such as -3, 12 or .5, and parses it with the
 * invariant culture.
 */
using System.Globalization;
using System.Text.RegularExpressions;

internal class NumberTokenRule : TokenRule
{
	/// <summary>
	/// A trailing dot is not part of a match, so in 1. only 1 is taken.
	/// </summary>
	public NumberTokenRule()
		: base("([-\\+]?([0-9]*\\.[0-9]+|[0-9]+))", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		double value;
		double.TryParse(match.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
		return new NumberToken(match.Value, value);
	}
}
