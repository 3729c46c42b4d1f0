/*
 * Static DateTime helpers: one tests for a nonzero time of day, the other builds a time on the
 * Unix epoch day.
 */
using MongoDB.Driver;
using System;

internal static class DateTimeHelpers
{
    public static bool HasTimeOfDay(System.DateTime value)
    {
        return value.Hour != 0 || value.Minute != 0 || value.Second != 0 || value.Millisecond != 0;
    }
    public static System.DateTime FromTimeSpanSinceEpoch(System.TimeSpan value)
    {
        // Days are dropped, so one day plus two hours gives 02:00 on the epoch day.
        return new System.DateTime(1970, 1, 1, value.Hours, value.Minutes, value.Seconds, value.Milliseconds);
    }
}
