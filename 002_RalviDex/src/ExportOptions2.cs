/// <summary>
/// Holds export settings as plain get/set pairs with no validation or logic of its own. The
/// constructor sets Native platform, UTC time mode, a chunk size of 10, no sort order and buffered
/// cursor mode. The three boolean flags keep their default of false. Each setter stores the value
/// exactly as given, so zero or negative chunk sizes are accepted here, and each getter returns the
/// last value set, defaults included.
/// </summary>
internal sealed class ExportOptions2
{
    private bool trimValues;
    private bool writeBom;
    private bool quoteAll;
    private Platform kind;
    private TimeKind timeMode;
    private int chunkSize;
    private SortOrder mode;
    private CursorMode level;

    public ExportOptions2()
    {
        this.SetKind(Platform.Native);
        this.SetTimeMode(TimeKind.Utc);
        this.SetChunkSize(10);
        this.SetMode(SortOrder.None);
        this.SetLevel(CursorMode.Buffered);
    }

    public bool GetTrimValues()
    {
        return this.trimValues;
    }

    public void SetTrimValues(bool value)
    {
        this.trimValues = value;
    }

    public bool GetWriteBom()
    {
        return this.writeBom;
    }

    public void SetWriteBom(bool value)
    {
        this.writeBom = value;
    }

    public bool GetQuoteAll()
    {
        return this.quoteAll;
    }

    public void SetQuoteAll(bool value)
    {
        this.quoteAll = value;
    }

    public Platform GetKind()
    {
        return this.kind;
    }

    public void SetKind(Platform value)
    {
        this.kind = value;
    }

    public TimeKind GetTimeMode()
    {
        return this.timeMode;
    }

    public void SetTimeMode(TimeKind value)
    {
        this.timeMode = value;
    }

    public int GetChunkSize()
    {
        return this.chunkSize;
    }

    public void SetChunkSize(int value)
    {
        this.chunkSize = value;
    }

    public SortOrder GetMode()
    {
        return this.mode;
    }

    public void SetMode(SortOrder value)
    {
        this.mode = value;
    }

    public CursorMode GetLevel()
    {
        return this.level;
    }

    public void SetLevel(CursorMode value)
    {
        this.level = value;
    }
}
