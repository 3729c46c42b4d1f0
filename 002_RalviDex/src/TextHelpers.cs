/*
 * Static string helpers for quoting and unquoting, line handling, case changes, readable sizes,
 * counts and durations, invariant number conversion, and guessing a file's encoding from its byte
 * order mark. The methods keep no state. A few of them chain together: Truncate flattens line
 * breaks first, IndentLines splits with SplitLines, and FormatMilliseconds converts to ticks so
 * that FormatTicks can build a TimeSpan for FormatDuration. Many separators, suffixes and format
 * patterns are fetched from StringLookup.GetString on each call, so their text is defined there.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

internal sealed class TextHelpers2
{
    public static int CountOccurrences(string text)
    {
        // Empty text yields 0. Otherwise the result is the number of matches of the looked-up
        // string plus one, so text with no match gives 1.
        if (text == string.Empty) { return 0; }
        int count = 0, position = 0;
        // Advancing position by one after each hit lets overlapping matches be counted separately.
        while (position != -1) { position = text.IndexOf(StringLookup.GetString(-1399676272), position, StringComparison.InvariantCulture); if (position != -1) { count++; position++; } }
        return count + 1;
    }

    /// <summary>
    /// The looked-up sequence is replaced first, so only lone carriage returns or line feeds that
    /// remain become single spaces.
    /// </summary>
    public static string FlattenLineBreaks(string text) => text.Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399676288)).Replace('\r', ' ').Replace('\n', ' ');
    public static string StripEscapes(string text) => text.Replace(StringLookup.GetString(-1399676280), string.Empty).Replace(StringLookup.GetString(-1399676272), string.Empty).Replace(StringLookup.GetString(-1399676264), string.Empty).Replace(StringLookup.GetString(-1399676288), string.Empty);

    public static string QuoteWith(string text, char quote)
    {
        StringBuilder builder = new StringBuilder();
        // Each embedded quote is doubled before wrapping, so QuoteWith("it's", '\'') gives
        // 'it''s', which Unquote turns back into it's.
        foreach (char character in text) { if (character == quote) { builder.Append(new string(quote, 2)); } else { builder.Append(character); } }
        return quote + builder.ToString() + quote;
    }

    public static string QuoteSingle(string text) => QuoteWith(text, '\'');
    public static string QuoteDouble(string text) => QuoteWith(text, '"');
    public static string TrimTrailingSlashes(string text) => text.TrimEnd('\\', '/');

    public static string Unquote(string text, char quote)
    {
        string result = text;
        // Only strings of two or more characters that start and end with the quote are changed.
        // Anything else is returned as is.
        if (result.Length > 1 && result[0] == quote && result[result.Length - 1] == quote)
        {
            // Doubled quotes collapse before the ends are dropped. For example, '' becomes ' and
            // then empty, which is why the second Remove checks the length.
            result = result.Replace(new string(quote, 2), new string(quote, 1));
            result = result.Remove(0, 1); if (result.Length != 0) { result = result.Remove(result.Length - 1, 1); }
        }
        return result;
    }

    public static string FormatByteSize(long size)
    {
        string format;
        double value;
        // Thresholds are decimal (1000, not 1024). For example, 1,500,000 falls in the third
        // branch and formats 1.5 with the third pattern.
        if (size < 1000) { format = StringLookup.GetString(-1399732374); value = size; }
        else if (size < 1000000) { format = StringLookup.GetString(-1399411274); value = size / 1000.0; }
        else if (size < 1000000000) { format = StringLookup.GetString(-1399411257); value = size / 1000000.0; }
        else { format = StringLookup.GetString(-1399411248); value = size / 1000000000.0; }
        return string.Format(CultureInfo.InvariantCulture, format, value);
    }

    public static string FormatCountAbbreviated(long count)
    {
        string format;
        double value;
        // Everything from a million up uses the last pattern, so 2,500,000,000 formats 2500 with
        // it.
        if (count < 1000) { format = StringLookup.GetString(-1399411231); value = count; }
        else if (count < 1000000) { format = StringLookup.GetString(-1399411210); value = count / 1000.0; }
        else { format = StringLookup.GetString(-1399411455); value = count / 1000000.0; }
        return string.Format(CultureInfo.InvariantCulture, format, value);
    }

    public static string FormatDuration(TimeSpan span)
    {
        StringBuilder result = new StringBuilder();
        // Units cascade: once a larger unit is present, every smaller one is written even when it
        // is zero, so 1 h 0 m 5 s still shows the minute part.
        bool hasDays = span.Days > 0;
        if (hasDays) { result.Append($"{span.Days}{StringLookup.GetString(-1399411428)}"); }
        bool hasHours = span.Hours > 0;
        if (hasHours || hasDays) { if (result.Length != 0) { result.Append(' '); } result.Append($"{span.Hours}{StringLookup.GetString(-1399411424)}"); }
        bool hasMinutes = span.Minutes > 0;
        if (hasMinutes || hasHours || hasDays) { if (result.Length != 0) { result.Append(' '); } result.Append($"{span.Minutes}{StringLookup.GetString(-1399411403)}"); }
        // Seconds and milliseconds are merged into one value so the seconds part can carry a
        // fraction.
        int milliseconds = span.Seconds * 1000 + span.Milliseconds;
        if (hasMinutes || hasHours || hasDays)
        {
            // When a larger unit is present, seconds round to a whole number using the default
            // to-even rule (30,500 ms gives 30). The seconds part is left out when that result is
            // 0.
            int seconds = (int)Math.Round(milliseconds / 1000.0);
            if (seconds != 0) { if (result.Length != 0) { result.Append(' '); } result.Append($"{seconds}{StringLookup.GetString(-1399411400)}"); }
        }
        else
        {
            if (result.Length != 0) { result.Append(' '); }
            // Without larger units, the seconds part is always written. Above 1000 ms it keeps one
            // decimal (2,340 ms gives 2.3), and up to exactly 1000 ms it keeps three (450 ms gives
            // 0.45 before formatting).
            if (milliseconds > 1000) { result.Append(Math.Round(milliseconds / 1000.0, 1).ToString(StringLookup.GetString(-1399411391))).Append(StringLookup.GetString(-1399411400)); }
            else { result.Append(Math.Round(milliseconds / 1000.0, 3).ToString(StringLookup.GetString(-1399411381))).Append(StringLookup.GetString(-1399411400)); }
        }
        return result.ToString();
    }

    public static string FormatTicks(long ticks) => FormatDuration(new TimeSpan(ticks));
    /// <summary>
    /// One millisecond is 10,000 ticks.
    /// </summary>
    public static string FormatMilliseconds(long milliseconds) => FormatTicks(milliseconds * 10000L);

    public static Encoding DetectEncoding(string path)
    {
        byte[] header = new byte[4];
        // If the file is shorter than four bytes, the unread header bytes stay zero.
        using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { stream.Read(header, 0, 4); stream.Close(); }
        // Byte order marks are tested in this order. A file matching none of them is treated as
        // ASCII.
        if (header[0] == 0x2B && header[1] == 0x2F && header[2] == 0x76) return Encoding.UTF7;
        if (header[0] == 0xEF && header[1] == 0xBB && header[2] == 0xBF) return Encoding.UTF8;
        if (header[0] == 0xFF && header[1] == 0xFE) return Encoding.Unicode;
        if (header[0] == 0xFE && header[1] == 0xFF) return Encoding.BigEndianUnicode;
        if (header[0] == 0x00 && header[1] == 0x00 && header[2] == 0xFE && header[3] == 0xFF) return new UTF32Encoding(true, true);
        return Encoding.ASCII;
    }

    public static string CapitalizeFirst(string text) => text.Length >= 1 ? text.Substring(0, 1).ToUpperInvariant() + text.Substring(1) : text;

    public static string ToTitleCase(string text)
    {
        StringBuilder builder = new StringBuilder();
        bool capitalizeNext = true;
        // A character is upper-cased when it comes first or follows whitespace. All other
        // characters are kept unchanged, so existing capitals are not lowered.
        foreach (char character in text) { if (capitalizeNext) { builder.Append(new string(character, 1).ToUpperInvariant()); } else { builder.Append(character); } capitalizeNext = char.IsWhiteSpace(character); }
        return builder.ToString();
    }

    public static string TrimLineEndings(string text) => text.TrimEnd('\r', '\n');
    /// <summary>
    /// StringSplitOptions.None keeps empty entries, so consecutive separators yield empty lines.
    /// </summary>
    public static string[] SplitLines(string text) => text.Split(new[] { StringLookup.GetString(-1399676686), StringLookup.GetString(-1399676280), StringLookup.GetString(-1399676272) }, StringSplitOptions.None);

    public static string IndentLines(string text, int indent)
    {
        StringBuilder builder = new StringBuilder();
        string padding = new string(' ', indent);
        string[] lines = SplitLines(text);
        // Lines are rejoined with AppendLine, which uses the environment newline, and none is
        // added after the last line. The original separators are therefore replaced.
        for (int index = 0; index < lines.Length; index++) { builder.Append(padding + lines[index]); if (index != lines.Length - 1) { builder.AppendLine(); } }
        return builder.ToString();
    }

    public static string Truncate(string text, int maxLength)
    {
        string flattened = FlattenLineBreaks(text);
        // Text longer than maxLength is cut to maxLength - 3 characters plus the looked-up suffix.
        // For example, with maxLength 10 a 15-character input keeps 7 characters. Whenever
        // truncation happens, maxLength must be at least 3.
        return flattened.Length > maxLength ? flattened.Substring(0, maxLength - 3) + StringLookup.GetString(-1399655142) : flattened;
    }

    public static string IntToInvariantString(int value) => value.ToString(CultureInfo.InvariantCulture);
    public static string LongToInvariantString(long value) => value.ToString(CultureInfo.InvariantCulture);
    public static string DoubleToInvariantString(double value) => value.ToString(CultureInfo.InvariantCulture);
    /// <summary>
    /// Parsing uses the invariant culture with integer style only. Any failure, including null
    /// input, returns defaultValue.
    /// </summary>
    public static int ParseIntOrDefault(string text, int defaultValue) => !int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed) ? defaultValue : parsed;

    public static string ReverseString(string text)
    {
        char[] characters = text.ToCharArray();
        Array.Reverse(characters);
        return new string(characters);
    }
}
