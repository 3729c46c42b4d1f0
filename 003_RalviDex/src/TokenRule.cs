using System;
using System.Text.RegularExpressions;

/// <summary>
/// Token constructor that matches a regular expression exactly at the given offset.
/// </summary>
internal abstract class TokenRule : TokenConstructor
{
	private readonly Regex regex;

	protected abstract Token CreateToken(Match match);

	protected TokenRule(string pattern, bool multiline = false)
	{
		if (pattern == null)
		{
			throw new ArgumentNullException("pattern");
		}
		RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled | (multiline ? RegexOptions.Multiline : RegexOptions.Singleline);
		// \G anchors the match at the offset passed to Match.
		this.regex = new Regex("\\G" + pattern, options);
	}

	public override Token CreateToken(string text, int position)
	{
		Match match = this.regex.Match(text, position);
		if (match.Success && match.Index == position)
		{
			return this.CreateToken(match);
		}
		return null;
	}
}
