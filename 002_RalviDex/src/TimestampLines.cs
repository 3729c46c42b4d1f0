/*
 * Checks whether a line, after its leading whitespace is removed, starts with "ObjectId(" or with
 * today's UTC date in yyyy-MM-dd form.
 */
using System;
using System.Text.RegularExpressions;

internal static class TimestampLines
{
   internal static bool IsTimestampLine(string line)
   {
      string text = line.TrimStart();
      if (text.StartsWith("ObjectId("))
      {
         return true;
      }
      DateTime utcNow = DateTime.UtcNow;
      string value = utcNow.ToString("yyyy-MM-dd");
      // The unanchored regex also needs the date followed by "T" somewhere in the line; [0-9]* may
      // match no digits at all.
      return text.StartsWith(value, StringComparison.Ordinal) && Regex.IsMatch(text, DateTime.UtcNow.ToString("yyyy-MM-dd") + "T[0-9]*");
   }
}
