/*
 * Menu entry captioned "New Account" that shows for any node, cannot expand, has no image and
 * gives "image_add" as its title text.
 */
using DevExpress.XtraEditors;
using System.Drawing;

internal sealed class BlankItemKind : MenuNode
{
   public BlankItemKind() : base("New Account")
   {
   }

   public override bool IsAvailableFor(INodeBase node)
   {
      return true;
   }

   public override bool CanExpand()
   {
      return false;
   }

   public override Image GetImage()
   {
      return null;
   }

   public override string Title()
   {
      return "image_add";
   }
}
