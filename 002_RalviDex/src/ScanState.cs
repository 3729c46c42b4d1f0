/// <summary>
/// One statement found in a script: its text, its offset in the script and its zero-based line and
/// column. The flag set by SetIsComplete marks a statement left open (unbalanced brackets). The
/// two-text form carries a command line and the text echoed for it.
/// </summary>
internal class ScanState
{
    public static readonly ScanState Empty = new ScanState(string.Empty, -1, -1, -1);

    private readonly string sourceName;
    private readonly string sourceText;
    private readonly int startIndex;
    private int position;
    private readonly int endIndex;
    private bool isComplete;

    public ScanState(string sourceName, int startIndex, int position, int endIndex)
    {
        this.sourceName = sourceName;
        this.sourceText = sourceName;
        this.startIndex = startIndex;
        this.position = position;
        this.endIndex = endIndex;
    }

    public ScanState(string sourceName, string sourceText)
        : this(sourceName, 0, 0, 0)
    {
        this.sourceText = sourceText;
    }

    public string GetSourceName()
    {
        return sourceName;
    }

    public string GetSourceText()
    {
        return sourceText;
    }

    public int GetStartIndex()
    {
        return startIndex;
    }

    /// <summary>Zero-based line.</summary>
    public int GetPosition()
    {
        return position;
    }

    /// <summary>Zero-based column.</summary>
    public int GetEndIndex()
    {
        return endIndex;
    }

    public bool GetIsComplete()
    {
        return isComplete;
    }

    public void SetIsComplete(bool value)
    {
        isComplete = value;
    }

    /// <summary>Moves the statement down by the given number of lines.</summary>
    public void Advance(int lines)
    {
        position += lines;
    }
}
