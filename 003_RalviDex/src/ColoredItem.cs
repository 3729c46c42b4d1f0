/*
 * An autocomplete entry that stores its own background color rather than deferring to the base
 * item. The one-argument constructor copies the base item's color once, the three-argument one
 * takes the caller's color, and both overrides use that stored value.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

public class ColoredItem : AutocompleteItem
{
    private Color backColor;

    #region Back Color 
    //------------------------------------------------
    public override Color GetBackColor()
    {
        return backColor;
    }

    public override void SetBackColor(Color color)
    {
        backColor = color;
    }
    //------------------------------------------------
    #endregion

    #region Construction 
    //------------------------------------------------
    public ColoredItem(string text)
        : base(text)
    {
        // Taken once here, so later changes made through SetBackColor no longer consult the base
        // item.
        this.backColor = base.GetBackColor();
    }

    public ColoredItem(string text, int imageIndex, Color color)
        : base(text, imageIndex)
    {
        this.backColor = color;
    }
    //------------------------------------------------
    #endregion
}
