/*
 * A menu node shown for every node, with a fixed image, a lookup-string title and the Ctrl+N
 * shortcut.
 */
using System.Drawing;

#nullable disable
internal sealed class NewItemCommand2 : MenuNode
{
  internal NewItemCommand2()
    : base(StringLookup.GetString(-1399424989))
  {
  }

  public override bool IsVisibleFor(INodeBase node)
  {
    // Returns true for any node, including null.
    return true;
  }

  public override Image GetImage()
  {
    return ImageResources7.LoadBitmap17();
  }

  public override string Title()
  {
    return StringLookup.GetString(-1399424963);
  }

  public override KeyCommand Shortcut()
  {
    return KeyCommand.CtrlN;
  }
}
