using System;
using System.Text;

/// <summary>
/// String manipulation tools
/// </summary>
internal static class IdentifierFormatter
{
    /// <summary>
    /// Replace characters other than letters, digits and underscores with underscores, prefix a leading digit with an underscore
    /// </summary>
    public static string ToIdentifier(string input)
    {
        return Sanitize(input);
    }

    /// <summary>
    /// Same as ToIdentifier, optionally upper-casing the first character
    /// </summary>
    public static string ToIdentifierWithCase(string input, bool convertToUpperCase)
    {
        string text = Sanitize(input);
        if (convertToUpperCase && text.Length > 0)
        {
            text = text.Substring(0, 1).ToUpperInvariant() + text.Substring(1);
        }
        return text;
    }

    /// <summary>
    /// The result always has the same length as the input, plus one character when a leading
    /// underscore is added. For example, "1a-b" becomes "_1a_b" and "x y" becomes "x_y".
    /// </summary>
    private static string Sanitize(string input)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // True only for the first character, so only a digit at the start gets an underscore in
        // front. Digits later in the text are kept as they are.
        bool flag = true;
        // A null input throws when the length is read. An empty input returns an empty string.
        string text = input;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (flag)
            {
                if (char.IsDigit(c))
                {
                    stringBuilder.Append('_');
                }
                flag = false;
            }
            // char.IsLetterOrDigit accepts any Unicode letter or digit, not just ASCII, so
            // accented letters pass through unchanged.
            if (char.IsLetterOrDigit(c) || c == '_')
            {
                stringBuilder.Append(c);
            }
            else
            {
                stringBuilder.Append('_');
            }
        }
        return stringBuilder.ToString();
    }
}
