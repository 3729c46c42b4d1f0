/*
 * Menu item captioned "New Database" that keeps two values and builds its title from them. Title
 * joins the primary and encoded values with a hyphen when neither is empty, and otherwise gives a
 * fill-in prompt.
 */
using System.Drawing;

using MongoDB.Bson;

internal sealed class LabeledItem : PairedValueBase
{
    public LabeledItem(string Name, string Connection) : base("New Database", Name, Connection)
    {
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap06();
    }

    public override string Title()
    {
        if (GetPrimaryValue() != string.Empty && GetEncodedValue() != string.Empty)
        {
            return "CONNECTIONSTRING (forward to " + GetPrimaryValue() + '-' + GetEncodedValue();
        }
        return "<FILL CONNECTION STRING>";
    }
}
