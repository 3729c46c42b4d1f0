/// <summary>
/// Bundles write settings in one mutable object. The constructor sets Mode to
/// UuidRepresentation.None, Compression to DateTimeFormat.Default, Depth to 10 and Severity to
/// Severity.Info, while Overwrite, Append and Recursive start false. Every property has a public
/// setter that stores its value without checks, so nothing limits Depth or stops Overwrite and
/// Append from both being true.
/// </summary>
public class WriteOptions
{
    private bool overwrite;
    private bool append;
    private bool recursive;
    private UuidRepresentation mode;
    private DateTimeFormat compression;
    private int depth;
    private Severity severity;

    public WriteOptions()
    {
        this.Mode = UuidRepresentation.None;
        this.Compression = DateTimeFormat.Default;
        this.Depth = 10;
        this.Severity = Severity.Info;
    }

    public bool Overwrite
    {
        get => 
            this.overwrite;
        set => 
            this.overwrite = value;
    }

    public bool Append
    {
        get => 
            this.append;
        set => 
            this.append = value;
    }

    public bool Recursive
    {
        get => 
            this.recursive;
        set => 
            this.recursive = value;
    }

    public UuidRepresentation Mode
    {
        get => 
            this.mode;
        set => 
            this.mode = value;
    }

    public DateTimeFormat Compression
    {
        get => 
            this.compression;
        set => 
            this.compression = value;
    }

    public int Depth
    {
        get => 
            this.depth;
        set => 
            this.depth = value;
    }

    public Severity Severity
    {
        get => 
            this.severity;
        set => 
            this.severity = value;
    }
}
