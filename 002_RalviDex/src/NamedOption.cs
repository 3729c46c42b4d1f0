/// <summary>
/// Builds a ReplaceItem with an empty first argument and reordered parameters.
/// </summary>
internal sealed class NamedOption : ReplaceItem
{
    public NamedOption(string sSource, string sParser, string sLocation, bool bNewLine)
        : base(string.Empty, sSource, bNewLine, sParser, sLocation)
    {
    }
}
