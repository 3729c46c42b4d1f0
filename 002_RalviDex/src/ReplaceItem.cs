/// <summary>
/// An autocomplete item shown as its text plus a looked-up suffix. The same suffix is appended on
/// insertion unless isReplaceWithoutSuffix is set. The pattern is stored for subclasses through
/// GetPattern.
/// </summary>
internal class ReplaceItem : ColoredAutocompleteItem
{
    private string _text;

    private string _pattern;

    private readonly bool _isReplaceWithoutSuffix;

    internal ReplaceItem(string pattern, string text, bool isReplaceWithoutSuffix, string toolTipTitle, string toolTipText)
        : base(text, string.Concat(text, StringLookup.GetString(-1399716993)))
    {
        SetPattern(pattern);

        SetText(text);

        ToolTipTitle = toolTipTitle;

        ToolTipText = toolTipText;

        _isReplaceWithoutSuffix = isReplaceWithoutSuffix;
    }

    public override string GetTextForReplace()
    {
        // With isReplaceWithoutSuffix true, only the bare text is inserted, while the displayed
        // entry still shows the suffix.
        return GetText() + (_isReplaceWithoutSuffix ? string.Empty : StringLookup.GetString(-1399716993));
    }

    protected string GetText()
    {
        return _text;
    }

    private void SetText(string text)
    {
        _text = text;
    }

    protected string GetPattern()
    {
        return _pattern;
    }

    private void SetPattern(string pattern)
    {
        _pattern = pattern;
    }
}
