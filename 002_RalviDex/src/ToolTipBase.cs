/// <summary>
/// Autocomplete entry for a keyword, noting whether it was offered after a call and inside a group.
/// </summary>
internal class ToolTipBase : ColoredAutocompleteItem
{
    private readonly bool afterCall;
    private readonly bool inGroup;

    internal ToolTipBase(string text, bool afterCall, bool inGroup) : base(text)
    {
        this.afterCall = afterCall;
        this.inGroup = inGroup;
    }

    public bool IsAfterCall()
    {
        return afterCall;
    }

    public bool IsInGroup()
    {
        return inGroup;
    }
}
