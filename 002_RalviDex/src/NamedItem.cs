/*
 * Menu node that holds a name given by its caller and returns it from GetLabel, next to a fixed
 * looked-up title and image.
 */
#nullable enable

internal sealed class NamedItem8 : MenuNode
{
    private readonly string name;

    public NamedItem8(string nameP)
          : base(StringLookup.GetString(-1399655189)) => this.name = nameP;

    public string GetLabel() => this.name;

    public override string Title() => StringLookup.GetString(-1399655409);
    public override System.Drawing.Image GetImage() => ImageResources4.LoadBitmap04();
}
