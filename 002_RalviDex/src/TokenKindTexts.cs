/*
 * Converts Punct values to short texts and back, with None as empty text. Unknown values or texts
 * throw ArgumentOutOfRangeException in both directions.
 */
using System;

internal static class TokenKindTexts
{
    internal static String KindToText(Punct punct)
    {
        switch (punct)
        {
            case Punct.None:
                return String.Empty;
            case Punct.Punct:
                return "أ";
            case Punct.Space:
                return "و";
            default:
                throw new ArgumentOutOfRangeException("punct", punct, null);
        }
    }

    internal static Punct TextToKind(String punct)
    {
        // Matching is exact and case-sensitive; null falls through to the default and throws.
        switch (punct)
        {
            case "":
                return Punct.None;
            case "أ":
                return Punct.Punct;
            case "و":
                return Punct.Space;
            default:
                throw new ArgumentOutOfRangeException("punct", punct, null);
        }
    }

    /// <summary>
    /// Texts come in the order None, Punct, Space, so the first entry is empty.
    /// </summary>
    internal static String[] AllKindTexts()
    {
        return new String[] { KindToText(Punct.None), KindToText(Punct.Punct), KindToText(Punct.Space) };
    }
}
