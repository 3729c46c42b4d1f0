/*
 * Base for rules that recognise a regular expression at an exact position in text; a subclass
 * turns the match into a NamedItem3.
 */
using System;
using System.Text.RegularExpressions;

namespace RalviDex
{
	internal abstract class TextPatternMatcher : MatchRule2
	{
		private readonly Regex regex;

		protected abstract NamedItem3 CreateResult(Match match);

		protected TextPatternMatcher(string pattern, bool multiline = false)
		{
			if (pattern == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399411504));
			}
			RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant;
			// Multiline lets ^ and $ match at line breaks, while Singleline lets . match newlines.
			options |= (multiline ? RegexOptions.Multiline : RegexOptions.Singleline);
			regex = new Regex(StringLookup.GetString(-1399411493) + pattern, options);
		}

		public override NamedItem3 Create(string text, int start)
		{
			Match match = regex.Match(text, start);
			// A match that begins later, say at 5 when start is 3, is rejected, so every result
			// begins exactly at start.
			if (!match.Success || match.Index != start)
			{
				return null;
			}
			return CreateResult(match);
		}
	}
}
