/// <summary>
/// Read-only request settings built through static factories, since every setter is private.
/// FromPath sets only the path; FromPathAndFlag also marks it hidden; FromPathAndRecursive marks it
/// recursive. FromPathAndPattern sets the name, pattern and read-only flag but not the path, so
/// FromPathAndPattern("a", "*.txt") yields an empty Path. FromPathAndRange sets the name, timeout
/// and limit and enables the request. The private constructor starts the name, path and pattern as
/// empty strings. The public constructor sets only the path and hidden flag, leaving the name and
/// pattern null and every other value false or 0.
/// </summary>
public class RequestOptions
{
    private string name;
    private long timeout;
    private long limit;
    private bool isEnabled;
    private string path;
    private bool isRecursive;
    private bool isHidden;
    private string pattern;
    private bool isReadOnly;

    public static RequestOptions FromPath(string path)
    {
        RequestOptions options = new RequestOptions();
        options.Path(path);
        return options;
    }

    public static RequestOptions FromPathAndFlag(string path)
    {
        RequestOptions options = new RequestOptions();
        options.Path(path);
        options.IsHidden(true);
        return options;
    }

    public static RequestOptions FromPathAndRecursive(string path)
    {
        RequestOptions options = new RequestOptions();
        options.Path(path);
        options.IsRecursive(true);
        return options;
    }

    public static RequestOptions FromPathAndPattern(string name, string pattern)
    {
        RequestOptions options = new RequestOptions();
        options.Name(name);
        options.Pattern(pattern);
        options.IsReadOnly(true);
        return options;
    }

    public static RequestOptions FromPathAndRange(string name, long timeout, long limit)
    {
        RequestOptions options = new RequestOptions();
        options.Name(name);
        options.Timeout(timeout);
        options.Limit(limit);
        options.IsEnabled(true);
        return options;
    }

    private RequestOptions()
    {
        Name(string.Empty);
        Path(string.Empty);
        Pattern(string.Empty);
    }

    public RequestOptions(string path, bool hidden)
    {
        Path(path);
        IsHidden(hidden);
    }

    public string Name()
    {
        return name;
    }

    private void Name(string value)
    {
        name = value;
    }

    public long Timeout()
    {
        return timeout;
    }

    private void Timeout(long value)
    {
        timeout = value;
    }

    public long Limit()
    {
        return limit;
    }

    private void Limit(long value)
    {
        limit = value;
    }

    public bool IsEnabled()
    {
        return isEnabled;
    }

    private void IsEnabled(bool value)
    {
        isEnabled = value;
    }

    public string Path()
    {
        return path;
    }

    private void Path(string value)
    {
        path = value;
    }

    public bool IsRecursive()
    {
        return isRecursive;
    }

    private void IsRecursive(bool value)
    {
        isRecursive = value;
    }

    public bool IsHidden()
    {
        return isHidden;
    }

    private void IsHidden(bool value)
    {
        isHidden = value;
    }

    public string Pattern()
    {
        return pattern;
    }

    private void Pattern(string value)
    {
        pattern = value;
    }

    public bool IsReadOnly()
    {
        return isReadOnly;
    }

    private void IsReadOnly(bool value)
    {
        isReadOnly = value;
    }
}
