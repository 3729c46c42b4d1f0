/*
 * Base for parsers that match a case-insensitive compiled regex at an exact position and let
 * subclasses turn the match into a ConnectionScheme.
 */
using System;
using System.Text.RegularExpressions;

public abstract class RegexSchemeParser : TokenFactory
{
    private readonly Regex regex;

    protected abstract ConnectionScheme CreateResult(Match match);

    protected RegexSchemeParser(string pattern, bool multiline = false)
    {
        if (pattern == null)
        {
            throw new ArgumentNullException("pattern");
        }
        RegexOptions options = multiline ? (RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled) : (RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        // The \G anchor ties the match to startIndex, so it cannot skip ahead; Multiline lets ^
        // and $ match at line breaks, otherwise Singleline lets . cross them.
        this.regex = new Regex(@"\G" + pattern, options);
    }

    public override ConnectionScheme MatchAt(string input, int startIndex)
    {
        Match match = this.regex.Match(input, startIndex);
        if (match.Success && match.Index == startIndex)
        {
            return this.CreateResult(match);
        }
        return null;
    }
}
