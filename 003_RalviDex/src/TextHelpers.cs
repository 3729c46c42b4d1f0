/*
 * Static string helpers: character rewriting into identifier-like text, percent-style escaping,
 * statement terminators, version parsing and a check for the "$external" marker. Each method works
 * on its input alone and keeps no state. Every method that loops over value or calls a string
 * method on it throws for a null input.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

public static class TextHelpers
{
    public const string ExternalMarker = "$external";

    /// <summary>
    /// Same body as IsExternalReference: both return whatever TextUtil.DoubleQuote gives for value.
    /// </summary>
    public static string IsExternalSymbol(string value)
    {
        return TextUtil.DoubleQuote(value);
    }

    public static string IsExternalReference(string value)
    {
        return TextUtil.DoubleQuote(value);
    }

    /// <summary>
    /// Only the first character is checked for letter or underscore, and after it only '$' is
    /// replaced. For example "9a$b" becomes "_a_b", and "a-b" keeps its hyphen. Output always has
    /// the same length as the input, so an empty string stays empty.
    /// </summary>
    public static string ToIdentifier(string value)
    {
        StringBuilder builder = new StringBuilder();
        bool isFirst = true;
        foreach (char ch in value)
        {
            if (isFirst)
            {
                if (!(char.IsLetter(ch) || (ch == '_')))
                {
                    builder.Append("_");
                }
                else
                {
                    builder.Append(ch);
                }
                isFirst = false;
            }
            else if (ch == '$')
            {
                builder.Append("_");
            }
            else
            {
                builder.Append(ch);
            }
        }
        return builder.ToString();
    }

    /// <summary>
    /// Differs from ToIdentifier: '$' is replaced only in first position and '.' only after it. For
    /// example "$db.coll" gives "_db_coll", while ".a$b" stays ".a$b".
    /// </summary>
    public static string NormalizeDotted(string value)
    {
        StringBuilder builder = new StringBuilder();
        bool isFirst = true;
        foreach (char ch in value)
        {
            if (isFirst)
            {
                if (ch == '$')
                {
                    builder.Append("_");
                }
                else
                {
                    builder.Append(ch);
                }
                isFirst = false;
            }
            else if (ch == '.')
            {
                builder.Append("_");
            }
            else
            {
                builder.Append(ch);
            }
        }
        return builder.ToString();
    }

    public static bool IsExternalMarker(string value)
    {
        // Exact ordinal match, so "$External" or " $external" return false.
        return (value == "$external");
    }

    public static Version ParseVersion(string value)
    {
        Match match = Regex.Match(value, @"(\D*)(\d+)\.(\d+)\.(\d+)");
        if (match.Success && (match.Groups.Count >= 4))
        {
            int major;
            // TryParse fails when a digit run overflows int, such as "99999999999.0.0", and the
            // method then returns null instead of throwing.
            if (!int.TryParse(match.Groups[2].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out major))
            {
                return null;
            }
            int minor;
            if (!int.TryParse(match.Groups[3].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out minor))
            {
                return null;
            }
            int build;
            if (!int.TryParse(match.Groups[4].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out build))
            {
                return null;
            }
            return new Version(major, minor, build, 0);
        }
        return null;
    }

    /// <summary>
    /// Each listed character becomes '%' plus two uppercase hex digits of its code, for example '@'
    /// gives "%40". All other characters pass through unchanged.
    /// </summary>
    public static string EscapeSpecialChars(string value)
    {
        StringBuilder builder = new StringBuilder();
        foreach (char ch in value)
        {
            switch (ch)
            {
                case '@':
                case ':':
                case '/':
                case '%':
                case '"':
                case '&':
                case '?':
                    // '%' is in the list, so escaping is not idempotent: a second pass turns "%40"
                    // into "%2540".
                    builder.Append(string.Format("%{0}", ((int) ch).ToString("X2")));
                    break;

                default:
                    builder.Append(ch);
                    break;
            }
        }
        return builder.ToString();
    }

    public static string EnsureStatementTerminator(string value)
    {
        // Only space, CR, LF and tab are trimmed. Trailing whitespace is removed even when no ';'
        // is added.
        string str = value.TrimEnd(new char[] { ' ', '\r', '\n', '\t' });
        // "foo()" is returned unchanged, "x = 1" becomes "x = 1;", and an empty or all-whitespace
        // input becomes ";".
        if (!(str.EndsWith(";") || str.EndsWith(")")))
        {
            str = str + ";";
        }
        return str;
    }
}
