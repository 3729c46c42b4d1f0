/*
 * Abstract menu node that reports the title given to its constructor and gets its image from
 * ImageResources4.LoadBitmap20, passing StringTable.DefaultValue to the base node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

#nullable disable

internal abstract class NamedImageItem : MenuNode
{
  private readonly string title;

  protected NamedImageItem(string title)
    : base(StringTable.DefaultValue)
  {
    this.title = title;
  }

  [SpecialName]
  public override Image GetImage() => ImageResources4.LoadBitmap20();

  [SpecialName]
  public override string Title() => this.title;
}
