/*
 * Menu entry captioned "Expand All" that applies to every node, has no image, cannot expand and
 * gives "movedown" as its title text.
 */
using DevExpress.XtraEditors;
using System.Drawing;

internal sealed class PlaceholderKind : MenuNode
{
   public PlaceholderKind() : base("Expand All")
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
      return "movedown";
   }

   public override bool CanExpand()
   {
      return false;
   }
}
