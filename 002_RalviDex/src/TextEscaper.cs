/*
 * String helpers for building generated text: quoting literals, shaping identifiers and member
 * names, escaping reserved characters and ending statements. QuoteIfNeeded, QuoteIfSpecial and
 * QuoteValue all go through QuoteLiteral, so they share its escaping. Null input throws in the
 * methods that loop over characters.
 */
using System;
using System.Text;

internal static class TextEscaper
{
    /// <summary>
    /// Only double quotes are escaped, and backslashes are left as they are; the result is then
    /// wrapped in quotes. For example, a"b becomes "a\"b", and an empty string becomes two quote
    /// characters.
    /// </summary>
    public static string QuoteLiteral(string value)
    {
        StringBuilder res = new StringBuilder();
        foreach (char ch in value)
        {
            if (ch == '"')
            {
                res.Append("\\" + ch.ToString());
            }
            else
            {
                res.Append(ch);
            }
        }

        return "\"" + res.ToString() + "\"";
    }

    /// <summary>
    /// The value is quoted as soon as any character is not a letter, digit or underscore. So foo_1
    /// stays as it is and foo bar becomes "foo bar". An empty string has nothing to test and comes
    /// back unchanged.
    /// </summary>
    public static string QuoteIfNeeded(string value)
    {
        foreach (char ch in value)
        {
            if (!Char.IsLetterOrDigit(ch) && ch != '_')
            {
                return QuoteLiteral(value);
            }
        }

        return value;
    }

    public static string QuoteIfSpecial(string value)
    {
        // Only a single quote or a newline triggers quoting. A value that contains a double quote
        // but neither of those comes back unescaped.
        if (value.IndexOf('\'') != -1 || value.IndexOf('\n') != -1)
        {
            return QuoteLiteral(value);
        }
        else
        {
            return value;
        }
    }

    public static string NormalizeName(string str)
    {
        return TextHelpers2.QuoteDouble(str);
    }

    /// <summary>
    /// An invalid first character is replaced by an underscore, not prefixed, so 9lives becomes
    /// _lives. After the first character only $ is replaced, so a-b keeps its hyphen.
    /// </summary>
    public static string ToIdentifier(string str)
    {
        StringBuilder res = new StringBuilder();
        bool first = true;
        foreach (char chr in str)
        {
            if (first)
            {
                if (!Char.IsLetter(chr) && chr != '_')
                {
                    res.Append("_");
                }
                else
                {
                    res.Append(chr);
                }

                first = false;
            }
            else
            {
                if (chr == '$')
                {
                    res.Append("_");
                }
                else
                {
                    res.Append(chr);
                }
            }
        }

        return res.ToString();
    }

    /// <summary>
    /// The rules of ToIdentifier are swapped here: $ is replaced only in the first position and .
    /// only after it. So $a.b becomes _a_b, while a$b is unchanged.
    /// </summary>
    public static string ToMemberName(string str)
    {
        StringBuilder res = new StringBuilder();
        bool first = true;
        foreach (char chr in str)
        {
            if (first)
            {
                if (chr == '$')
                {
                    res.Append("_");
                }
                else
                {
                    res.Append(chr);
                }

                first = false;
            }
            else
            {
                if (chr == '.')
                {
                    res.Append("_");
                }
                else
                {
                    res.Append(chr);
                }
            }
        }

        return res.ToString();
    }

    public static bool IsDefaultValue(string quote)
    {
        // The match is exact against one single-quote character, so a value with spaces around it
        // does not match.
        return quote == "\'";
    }

    public static bool IsSentinelValue(string quote)
    {
        // The match is exact against three single-quote characters.
        return quote == "\'\'\'";
    }

    public static string EscapeReservedChars(string str)
    {
        StringBuilder res = new StringBuilder();
        foreach (char chr in str)
        {
            switch (chr)
            {
                case '"':
                case '%':
                case '&':
                case '/':
                case ':':
                case '?':
                case '@':
                    // Each reserved character becomes a double quote followed by its decimal code.
                    // For example, a/b gives a"47b and ? gives "63.
                    res.Append("\"" + ((int)chr).ToString());
                    break;
                default:
                    res.Append(chr);
                    break;
            }
        }

        return res.ToString();
    }

    /// <summary>
    /// This uses the same character set and mapping as EscapeReservedChars, so both give identical
    /// output for any input.
    /// </summary>
    public static string EscapeReservedCharsAlt(string str)
    {
        StringBuilder res = new StringBuilder();
        foreach (char chr in str)
        {
            switch (chr)
            {
                case '"':
                case '%':
                case '&':
                case '/':
                case ':':
                case '?':
                case '@':
                    res.Append("\"" + ((int)chr).ToString());
                    break;
                default:
                    res.Append(chr);
                    break;
            }
        }

        return res.ToString();
    }

    public static string QuoteValue(string value)
    {
        return QuoteLiteral(value);
    }

    public static string EnsureTrailingDelimiter(string strCode)
    {
        // Only trailing spaces, tabs and line breaks are trimmed before the check. For example, "x
        // = 1  \n" becomes "x = 1;", and an empty string becomes ";".
        string newStr = strCode.TrimEnd(' ', '\r', '\n', '\t');

        // Text already ending in ; or end gets no semicolon. This includes words such as append,
        // which end in end.
        if (!newStr.EndsWith(";") && !newStr.EndsWith("end"))
        {
            newStr += ";";
        }

        return newStr;
    }
}
