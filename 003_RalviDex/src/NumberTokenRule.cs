/*
 * Matches an optionally signed integer or decimal, such as "-3" or ".5", with no exponent. A
 * failed parse leaves Value at 0.
 */
using System.Globalization;
using System.Text.RegularExpressions;

public class NumberTokenRule : RegexSchemeParser
{
	public NumberTokenRule() : base("([-\\+]?([0-9]*\\.[0-9]+|[0-9]+))", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		double value;
		double.TryParse(match.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
		return new NumberToken(match.Value, value);
	}
}
