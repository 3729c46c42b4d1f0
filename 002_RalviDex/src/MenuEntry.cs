/*
 * A completion item with a fixed image index and colour. Its text form drops line breaks and three
 * looked-up markers.
 */
#nullable disable
internal sealed class MenuEntry : CompletionItem
{
  public MenuEntry(string text, string command, string toolTip)
    : base(text, command, false)
  {
    this.ToolTipTitle = toolTip;
    this.ImageIndex = ColorConstants.GetThree();
    this.ForeColor = ColorConstants.GetMaroonColor();
  }

  public override string ToString()
  {
    // An explicit MenuText wins. Otherwise each newline becomes a space and the three looked-up
    // strings are removed, so "a\nb" with no markers gives "a b".
    return this.MenuText ?? this.Text.Replace('\n', ' ').Replace(StringLookup.GetString(-1399708748), string.Empty).Replace(StringLookup.GetString(-1399670150), string.Empty).Replace(StringLookup.GetString(-1399669886), string.Empty);
  }
}
