using System;

/// <summary>
/// Provides static methods for converting log levels.
/// </summary>
internal static class SeverityLabels
{
    private static readonly string[] labels = { FormatSeverity(LogLevel3.Error), FormatSeverity(LogLevel3.Warn) };

    /// <summary>
    /// Converts a <see cref="LogLevel3"/> value into its string representation (based on the selected log level).
    /// </summary>
    /// <param name="level">The log level.</param>
    /// <returns>A constant string corresponding to the log level selected.</returns>
    internal static string SeverityToLabel(LogLevel3 level)
    {
        return level switch
        {
            LogLevel3.Error => StringLookup.GetString(-1399706028),
            LogLevel3.Warn => StringLookup.GetString(-1399440290),
            _ => throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399440287), level, null)
        };
    }

    /// <summary>
    /// Converts a string constant representing a log level into its corresponding <see cref="LogLevel3"/> value.
    /// </summary>
    /// <param name="label">The constant string.</param>
    /// <returns>A <see cref="LogLevel3"/> value.</returns>
    /// <seealso cref="LogLevel3"/>
    internal static LogLevel3 LabelToSeverity(string label)
    {
        if (label == StringLookup.GetString(-1399706028))
            return LogLevel3.Error;
        if (label == StringLookup.GetString(-1399440290))
            return LogLevel3.Warn;
        throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399440268), label, null);
    }

    /// <summary>
    /// Converts a <see cref="LogLevel3"/> value into its string representation (based on the selected log level).
    /// </summary>
    /// <param name="level">The log level.</param>
    /// <returns>A constant string corresponding to the log level selected.</returns>
    internal static string FormatSeverity(LogLevel3 level)
    {
        return SeverityToLabel(level);
    }

    /// <summary>
    /// Converts a string constant representing a log level into its corresponding <see cref="LogLevel3"/> value.
    /// </summary>
    /// <param name="label">The constant string.</param>
    /// <returns>A <see cref="LogLevel3"/> value.</returns>
    /// <seealso cref="LogLevel3"/>
    internal static LogLevel3 ParseSeverity(string label)
    {
        return LabelToSeverity(label);
    }

    /// <summary>
    /// Returns a list of constant strings corresponding to the available log levels.
    /// </summary>
    internal static string[] GetLabels()
    {
        return labels;
    }
}
