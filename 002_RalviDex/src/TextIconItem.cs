/*
 * Menu node that carries a text value, with a fixed title and an icon that is loaded again on
 * every GetImage call rather than cached.
 */
using System.Drawing;

internal sealed class TextIconItem : MenuNode
{
    private readonly string itemText;

    public TextIconItem(string text)
        : base(StringLookup.GetString(-1399415164))
    {
        itemText = text;
    }

    public string GetItemText()
    {
        return itemText;
    }

    public override Image GetImage()
    {
        return ImageResources7.LoadBitmap67();
    }

    public override string Title()
    {
        return StringLookup.GetString(-1399749444);
    }
}
