/// <summary>
/// Tracks where a paged scan stands through a cursor token, a completion flag and a page index,
/// starting with an empty token, not complete, at page 0. The copy constructor copies all three
/// values, so later changes to the copy leave the source as it was. SameAs compares all three, with
/// the tokens compared by string value. Both throw when given a null argument.
/// </summary>
internal sealed class ScanPosition
{
    private string cursorToken;
    private bool complete = false;
    private int pageIndex = 0;


    internal ScanPosition()
    {
        SetCursorToken(string.Empty);
        SetPageIndex(0);
    }


    internal ScanPosition(ScanPosition other)
    {
        SetCursorToken(other.GetCursorToken());
        SetComplete(other.IsComplete());
        SetPageIndex(other.GetPageIndex());
    }


    internal bool SameAs(ScanPosition other)
    {
        return GetCursorToken() == other.GetCursorToken() &&
                IsComplete() == other.IsComplete() &&
                GetPageIndex() == other.GetPageIndex();
    }


    internal MongoDB.Bson.BsonDocument ToBsonDocument()
    {
        MongoDB.Bson.BsonDocument document = null;

        return document;
    }


    internal string GetCursorToken()
    {
        return cursorToken;
    }


    internal void SetCursorToken(string value)
    {
        cursorToken = value;
    }


    internal bool IsComplete()
    {
        return complete;
    }


    internal void SetComplete(bool value)
    {
        complete = value;
    }


    internal int GetPageIndex()
    {
        return pageIndex;
    }


    internal void SetPageIndex(int value)
    {
        pageIndex = value;
    }
}
