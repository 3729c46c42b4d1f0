/*
 * A menu node visible for every node, with a fixed image and a lookup-string title. It overrides
 * no shortcut.
 */
using System.Drawing;

#nullable disable
internal sealed class SecondaryCommand : MenuNode
{
  internal SecondaryCommand()
    : base(StringLookup.GetString(-1399424772))
  {
  }

  public override bool IsVisibleFor(INodeBase node)
  {
    return true;
  }

  public override Image GetImage()
  {
    return ImageResources7.LoadBitmap08();
  }

  public override string Title()
  {
    return StringLookup.GetString(-1399425010);
  }
}
