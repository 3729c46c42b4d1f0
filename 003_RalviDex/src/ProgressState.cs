/*
 * Mutable record of one item's progress, keyed by a fixed Index, whose two text properties turn
 * the page number and byte counts into display strings.
 */
using System;
using System.Globalization;
using MongoDB.Bson;

internal class ProgressState
{
    internal ProgressState(int index)
    {
        Index = index;
    }

    internal int Index { get; }

    internal string Name { get; set; } = string.Empty;

    internal string Path { get; set; } = string.Empty;

    internal long Total { get; set; }

    /// <summary>
    /// Starts at -1, which PageText shows as an empty string until a real page is set.
    /// </summary>
    internal int Page { get; set; } = -1;

    internal bool IsSelected { get; set; }

    internal long Offset { get; set; }

    internal string Label { get; set; } = string.Empty;

    internal string Comment { get; set; } = string.Empty;

    internal string Notes { get; set; } = string.Empty;

    internal string Tag { get; set; } = string.Empty;

    internal BsonDocument FirstDocument { get; set; }

    internal BsonDocument SecondDocument { get; set; }

    internal BsonDocument ThirdDocument { get; set; }

    internal BsonDocument FourthDocument { get; set; }

    internal string Message { get; set; } = string.Empty;

    internal long BytesDone { get; set; }

    internal long BytesTotal { get; set; }

    internal bool IsComplete { get; set; }

    internal string PageText
    {
        get
        {
            if (Page < 0)
            {
                return string.Empty;
            }

            return Page.ToString(CultureInfo.InvariantCulture);
        }
    }

    internal string PercentText
    {
        get
        {
            // A zero total yields empty text and avoids dividing by zero.
            if (BytesTotal == 0L)
            {
                return string.Empty;
            }

            // Integer math truncates: BytesDone 1 of BytesTotal 3 gives 100/3 = 33, shown as
            // "33%"; 250 of 1000 gives "25%".
            return string.Format("{0}%", (int)(BytesDone * 100L / BytesTotal));
        }
    }
}
