/// <summary>
/// Describes one import request with public getters and private setters, so nothing outside the
/// class changes a request after a constructor or factory returns. Besides the defaults the private
/// constructor sets, path starts empty, length starts at 0 and all four flags start false. The
/// public constructor and the five factories begin from those defaults and set only their own
/// arguments. Each of them except FromPath also sets one flag, and WithLabelAndPath marks the
/// request read-only without taking that as an argument. CreateRange takes length before offset, so
/// CreateRange("a", 100, 8) gives offset 8 and length 100 and marks the request enabled.
/// </summary>
internal sealed class ImportRequest
{
    private string label;
    private long offset;
    private long length;
    private bool enabled = false;
    private string path;
    private bool hidden = false;
    private bool readOnly;
    private string owner;
    private bool defaulted = false;


    private ImportRequest()
    {
        SetLabel(string.Empty);
        SetPath(string.Empty);
        SetOwner(string.Empty);
        SetOffset(-1);
    }


    /// <summary>
    /// This public constructor runs the private one first, so label and owner start empty and offset
    /// starts at -1.
    /// </summary>
    public ImportRequest(string path, bool readOnly) : this()
    {
        SetPath(path);
        SetReadOnly(readOnly);
    }


    public static ImportRequest FromPath(string path)
    {
        ImportRequest request = new ImportRequest();
        request.SetPath(path);

        return request;
    }


    public static ImportRequest WithLabelAndPath(string label, string path)
    {
        ImportRequest request = new ImportRequest();
        request.SetPath(path);
        request.SetLabel(label);
        request.SetReadOnly(true);

        return request;
    }


    public static ImportRequest CreateHidden(string path)
    {
        ImportRequest request = new ImportRequest();
        request.SetPath(path);
        request.SetHidden(true);

        return request;
    }


    public static ImportRequest CreateDefault(string label, string owner)
    {
        ImportRequest request = new ImportRequest();
        request.SetLabel(label);
        request.SetOwner(owner);
        request.SetDefaulted(true);

        return request;
    }


    public static ImportRequest CreateRange(string label, long length, long offset)
    {
        ImportRequest request = new ImportRequest();
        request.SetLabel(label);
        request.SetOffset(offset);
        request.SetLength(length);
        request.SetEnabled(true);

        return request;
    }


    public string GetLabel()
    {
        return label;
    }


    private void SetLabel(string value)
    {
        label = value;
    }


    public long GetOffset()
    {
        return offset;
    }


    private void SetOffset(long value)
    {
        offset = value;
    }


    public long GetLength()
    {
        return length;
    }


    private void SetLength(long value)
    {
        length = value;
    }


    public bool IsEnabled()
    {
        return enabled;
    }


    private void SetEnabled(bool value)
    {
        enabled = value;
    }


    public string GetPath()
    {
        return path;
    }


    private void SetPath(string value)
    {
        path = value;
    }


    public bool IsHidden()
    {
        return hidden;
    }


    private void SetHidden(bool value)
    {
        hidden = value;
    }


    public bool IsReadOnly()
    {
        return readOnly;
    }


    private void SetReadOnly(bool value)
    {
        readOnly = value;
    }


    public string GetOwner()
    {
        return owner;
    }


    private void SetOwner(string value)
    {
        owner = value;
    }


    public bool IsDefaulted()
    {
        return defaulted;
    }


    private void SetDefaulted(bool value)
    {
        defaulted = value;
    }
}
