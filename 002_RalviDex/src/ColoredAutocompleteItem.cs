using System.Drawing;
using FastColoredTextBoxNS;

/// <summary>
/// An autocomplete item with its own text color.
/// </summary>
internal class ColoredAutocompleteItem : AutocompleteItem
{
    /// <summary>
    /// The color of the menu item text.
    /// </summary>
    private Color _MenuItemForeColor;

    public ColoredAutocompleteItem(string text, string menuText = null) : base(text, -1, menuText)
    {
        // Without an explicit colour, the item keeps the base class's default colour.
        _MenuItemForeColor = base.ForeColor;
    }

    public ColoredAutocompleteItem(string text, int imageIndex, Color foreColor, string menuText = null) : base(text, imageIndex, menuText)
    {
        _MenuItemForeColor = foreColor;
    }

    /// <summary>
    /// The override lets each item carry its own menu text colour instead of the shared default.
    /// </summary>
    public override Color ForeColor { get => _MenuItemForeColor; set => _MenuItemForeColor = value; }
}
