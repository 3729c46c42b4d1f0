/*
 * Formats and parses integers with the invariant culture. FormatPrefixed puts "?empty=" in front
 * of the number, so 5 becomes "?empty=5".
 */
using System.Globalization;

internal static class PrefixFormatting
{
   internal static string FormatPrefixed(int value)
   {
      return "?empty=" + PrefixFormatting.FormatInt(value);
   }

   internal static string FormatInt(int value)
   {
      return value.ToString(CultureInfo.InvariantCulture);
   }

   internal static int ParseInt(string text)
   {
      // Convert.ToInt32 returns 0 for null text and throws FormatException for text that is not a
      // number.
      return System.Convert.ToInt32(text, CultureInfo.InvariantCulture);
   }
}
