/*
 * A menu node with a bitmap icon whose title is built by inserting the stored value into a
 * looked-up format string.
 */
#nullable disable
using System.Drawing;

internal sealed class LabelledItem : MenuNode
{
  private readonly string value;

  internal LabelledItem(string value)
    : base(StringLookup.GetString(-1399416277))
  {
    this.value = value;
  }

  public override Image GetImage() => ImageResources7.LoadBitmap04();

  /// <summary>
  /// A null value formats as an empty string, so the title still renders.
  /// </summary>
  public override string Title() => string.Format(StringLookup.GetString(-1399416250), this.value);
}
