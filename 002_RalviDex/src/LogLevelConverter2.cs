internal static class LogLevelConverter2
{
    internal static string ToText(LogLevel2 value)
    {
        switch (value)
        {
            case LogLevel2.Debug:
                return StringLookup.GetString(-1399710333);
            case LogLevel2.Information:
                return StringLookup.GetString(-1399710313);
            case LogLevel2.Warning:
                return StringLookup.GetString(-1399710310);
            case LogLevel2.Error:
                return StringLookup.GetString(-1399710289);
            // Unknown values get the Debug text, so FromText maps them back to Debug.
            default:
                return StringLookup.GetString(-1399710333);
        }
    }

    /// <summary>
    /// The input is lowercased before comparing, so a level text matches only if the stored text is
    /// lowercase. Any text that matches none of the levels maps to Debug, the same fallback ToText
    /// uses. A null value throws when it is lowercased.
    /// </summary>
    internal static LogLevel2 FromText(string value)
    {
        string text = value.ToLowerInvariant();
        if (text == StringLookup.GetString(-1399710333))
        {
            return LogLevel2.Debug;
        }
        if (text == StringLookup.GetString(-1399710313))
        {
            return LogLevel2.Information;
        }
        if (text == StringLookup.GetString(-1399710310))
        {
            return LogLevel2.Warning;
        }
        if (text == StringLookup.GetString(-1399710289))
        {
            return LogLevel2.Error;
        }
        return LogLevel2.Debug;
    }
}
