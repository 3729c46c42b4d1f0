/*
 * Autocomplete entry with a per-item background colour; the text-only constructor keeps the base
 * item's default colour as its starting value.
 */
using System.Drawing;
using FastColoredTextBoxNS;
using System.Drawing.Drawing2D;

internal class ColoredItem : AutocompleteItem
{
   private Color color;

   public ColoredItem(string text)
     : base(text)
   {
      this.color = base.BackColor;
   }

   public ColoredItem(string text, int imageIndex, Color color)
     : base(text, imageIndex)
   {
      this.color = color;
   }

   public override Color BackColor
   {
      get { return this.color; }
      set { this.color = value; }
   }
}
