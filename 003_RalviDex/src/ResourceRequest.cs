/// <summary>
/// Describes one request against a named or path-addressed resource, built mostly through four
/// factory methods. Each factory starts from the private constructor, which sets Path, Name and
/// Alias to empty strings, then fills in only its own values, so other members keep their defaults
/// (false, 0). HasRange and HasAlias are set only by CreateRange and CreateAliased and tell readers
/// which variant they have. The public constructor skips the empty-string defaults, so Path and
/// Alias stay null there. CreateRange stores start and end without checking their order. Every
/// setter is private, so a request is fixed once created.
/// </summary>
public class ResourceRequest
{
    private string path;
    private long rangeStart;
    private long rangeEnd;
    private bool hasRange;
    private string name;
    private bool overwrite;
    private bool recursive;
    private string alias;
    private bool hasAlias;

    public static ResourceRequest CreateOverwrite(string name, bool overwrite)
    {
        ResourceRequest request = new ResourceRequest();
        request.Name = name;
        request.Overwrite = overwrite;
        return request;
    }

    public static ResourceRequest CreateRecursive(string name)
    {
        ResourceRequest request = new ResourceRequest();
        request.Name = name;
        request.Recursive = true;
        return request;
    }

    public static ResourceRequest CreateAliased(string path, string alias)
    {
        ResourceRequest request = new ResourceRequest();
        request.Path = path;
        request.Alias = alias;
        request.HasAlias = true;
        return request;
    }

    public static ResourceRequest CreateRange(string path, long start, long end)
    {
        ResourceRequest request = new ResourceRequest();
        request.Path = path;
        request.RangeStart = start;
        request.RangeEnd = end;
        request.HasRange = true;
        return request;
    }

    private ResourceRequest()
    {
        this.Path = string.Empty;
        this.Name = string.Empty;
        this.Alias = string.Empty;
    }

    public ResourceRequest(string name, bool recursive)
    {
        this.Name = name;
        this.Recursive = recursive;
    }

    public string Path
    {
        get => 
            this.path;
        private set => 
            this.path = value;
    }

    public bool Overwrite
    {
        get => 
            this.overwrite;
        private set => 
            this.overwrite = value;
    }

    public bool Recursive
    {
        get => 
            this.recursive;
        private set => 
            this.recursive = value;
    }

    public string Alias
    {
        get => 
            this.alias;
        private set => 
            this.alias = value;
    }

    public bool HasAlias
    {
        get => 
            this.hasAlias;
        private set => 
            this.hasAlias = value;
    }

    public long RangeStart
    {
        get => 
            this.rangeStart;
        private set => 
            this.rangeStart = value;
    }

    public long RangeEnd
    {
        get => 
            this.rangeEnd;
        private set => 
            this.rangeEnd = value;
    }

    public bool HasRange
    {
        get => 
            this.hasRange;
        private set => 
            this.hasRange = value;
    }

    public string Name
    {
        get => 
            this.name;
        private set => 
            this.name = value;
    }
}
