/*
 * Menu entry available for every node, with no image, no expansion, and lookup-based constructor
 * text and title.
 */
using System.Drawing;

internal sealed class DefaultMenuItem : MenuNode
{
  public DefaultMenuItem() : base(StringLookup.GetString(-1399657899))
  {
  }

  public override bool IsAvailableFor(INodeBase node)
  {
    return true;
  }

  public override Image GetImage()
  {
    return null;
  }

  public override string Title()
  {
    return StringLookup.GetString(-1399657896);
  }

  public override bool CanExpand()
  {
    return false;
  }
}
