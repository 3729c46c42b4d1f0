/// <summary>
/// Holds the settings of one export request; every setter is private, so the values are fixed once
/// a constructor or factory returns. Besides what the private constructor sets, folder starts
/// empty, end stays 0 and every flag stays false. The public constructor and all four factories
/// start from that state and then set only the fields they take, plus one flag, so a request from
/// CreateArchived keeps an empty folder and the default start. CreateActive takes end before start:
/// CreateActive("t", 20, 5) gives start 5 and end 20 and marks the request active.
/// </summary>
internal sealed class ExportRequest
{
    private string title;
    private long start;
    private long end;
    private bool active = false;
    private string folder;
    private bool visible = false;
    private bool locked;
    private string author;
    private bool archived = false;


    private ExportRequest()
    {
        SetTitle(string.Empty);
        SetFolder(string.Empty);
        SetAuthor(string.Empty);
        SetStart(-1);
    }


    /// <summary>
    /// Runs the private constructor first, so title and author start empty and start is -1.
    /// </summary>
    internal ExportRequest(string folder, bool locked) : this()
    {
        SetFolder(folder);
        SetLocked(locked);
    }


    internal static ExportRequest CreateVisibleIn(string folder, bool visible)
    {
        ExportRequest request = new ExportRequest();
        request.SetFolder(folder);
        request.SetVisible(visible);

        return request;
    }


    internal static ExportRequest CreateLocked(string folder)
    {
        ExportRequest request = new ExportRequest();
        request.SetFolder(folder);
        request.SetLocked(true);

        return request;
    }


    internal static ExportRequest CreateArchived(string title, string author)
    {
        ExportRequest request = new ExportRequest();
        request.SetTitle(title);
        request.SetAuthor(author);
        request.SetArchived(true);

        return request;
    }


    internal static ExportRequest CreateActive(string title, long end, long start)
    {
        ExportRequest request = new ExportRequest();
        request.SetTitle(title);
        request.SetStart(start);
        request.SetEnd(end);
        request.SetActive(true);

        return request;
    }


    internal string GetTitle()
    {
        return title;
    }


    private void SetTitle(string value)
    {
        title = value;
    }


    internal long GetStart()
    {
        return start;
    }


    private void SetStart(long value)
    {
        start = value;
    }


    internal long GetEnd()
    {
        return end;
    }


    private void SetEnd(long value)
    {
        end = value;
    }


    internal bool IsActive()
    {
        return active;
    }


    private void SetActive(bool value)
    {
        active = value;
    }


    internal string GetFolder()
    {
        return folder;
    }


    private void SetFolder(string value)
    {
        folder = value;
    }


    internal bool IsVisible()
    {
        return visible;
    }


    private void SetVisible(bool value)
    {
        visible = value;
    }


    internal bool IsLocked()
    {
        return locked;
    }


    private void SetLocked(bool value)
    {
        locked = value;
    }


    internal string GetAuthor()
    {
        return author;
    }


    private void SetAuthor(string value)
    {
        author = value;
    }


    internal bool IsArchived()
    {
        return archived;
    }


    private void SetArchived(bool value)
    {
        archived = value;
    }
}
