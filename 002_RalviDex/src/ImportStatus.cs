/*
 * Mutable record of one import's state, read and written through plain getters and setters, with
 * two helpers that format progress for display. The id is fixed at construction. Every string
 * field starts empty rather than null, the document starts null, and progress starts at -1, which
 * FormatProgress treats as not known.
 */
using System.Globalization;

internal sealed class ImportStatus
{
    private readonly int id;

    private string name = string.Empty;

    private long count;

    /// <summary>
    /// -1 marks progress as not known yet; FormatProgress shows nothing for any negative value.
    /// </summary>
    private int progress = -1;

    private bool complete;

    private long bytesDone;

    private string message = string.Empty;

    private string detail = string.Empty;

    private string source = string.Empty;

    private string target = string.Empty;

    private long totalDone;

    private long totalSize;

    private bool cancelled;

    private MongoDB.Bson.BsonDocument document;

    internal ImportStatus(int id)
    {
        this.id = id;
    }

    internal int GetId()
    {
        return id;
    }

    internal string GetName()
    {
        return name;
    }

    internal void SetName(string value)
    {
        name = value;
    }

    internal long GetCount()
    {
        return count;
    }

    internal void SetCount(long value)
    {
        count = value;
    }

    internal int GetProgress()
    {
        return progress;
    }

    internal void SetProgress(int value)
    {
        progress = value;
    }

    internal bool IsComplete()
    {
        return complete;
    }

    internal void SetComplete(bool value)
    {
        complete = value;
    }

    internal long GetBytesDone()
    {
        return bytesDone;
    }

    internal void SetBytesDone(long value)
    {
        bytesDone = value;
    }

    internal string GetMessage()
    {
        return message;
    }

    internal void SetMessage(string value)
    {
        message = value;
    }

    internal string GetDetail()
    {
        return detail;
    }

    internal void SetDetail(string value)
    {
        detail = value;
    }

    internal string GetSource()
    {
        return source;
    }

    internal void SetSource(string value)
    {
        source = value;
    }

    internal string GetTarget()
    {
        return target;
    }

    internal void SetTarget(string value)
    {
        target = value;
    }

    internal long GetTotalDone()
    {
        return totalDone;
    }

    internal void SetTotalDone(long value)
    {
        totalDone = value;
    }

    internal long GetTotalSize()
    {
        return totalSize;
    }

    internal void SetTotalSize(long value)
    {
        totalSize = value;
    }

    internal bool IsCancelled()
    {
        return cancelled;
    }

    internal void SetCancelled(bool value)
    {
        cancelled = value;
    }

    internal string FormatProgress()
    {
        // A negative value yields an empty string, and anything else is formatted with the
        // invariant culture.
        if (GetProgress() < 0)
        {
            return string.Empty;
        }

        return GetProgress().ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    internal string FormatPercent()
    {
        // A zero total size yields an empty string, which also prevents dividing by zero below.
        if (GetTotalSize() == 0)
        {
            return string.Empty;
        }

        // Integer arithmetic truncates. For example, 50 done of 200 gives 50 * 100 / 200 = 25,
        // followed by a fixed suffix; 1 of 3 gives 33.
        return $"{(int)(GetTotalDone() * 100 / GetTotalSize())}{StringLookup.GetString(-1399723740)}";
    }

    internal MongoDB.Bson.BsonDocument GetDocument()
    {
        return document;
    }

    internal void SetDocument(MongoDB.Bson.BsonDocument value)
    {
        document = value;
    }
}
