using FastColoredTextBoxNS;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

/// <summary>
/// Autocomplete entry that keeps its own background colour in place of the base one.
/// </summary>
public class ColoredItem : AutocompleteItem
{
    private Color backColor;

    #region Back Color 
    //------------------------------------------------
    public override Color BackColor
    {
        get { return backColor; }
        set { backColor = value; }
    }
    //------------------------------------------------
    #endregion

    #region Construction 
    //------------------------------------------------
    public ColoredItem(string text)
        : base(text)
    {
        // Starts with the base colour, so the entry looks unchanged until BackColor is set.
        this.backColor = base.BackColor;
    }

    public ColoredItem(string text, int imageIndex, Color color)
        : base(text, imageIndex)
    {
        // Colour is fixed per entry at construction.
        this.backColor = color;
    }
    //------------------------------------------------
    #endregion
}
