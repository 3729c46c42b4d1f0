/// <summary>
/// Autocomplete item that carries a tooltip title and text.
/// </summary>
internal sealed class TooltipControl : ColoredAutocompleteItem
{
    internal TooltipControl(string text, string title, string tooltip) : base(text, null)
    {
        ToolTipTitle = title;
        ToolTipText = tooltip;
    }
}
