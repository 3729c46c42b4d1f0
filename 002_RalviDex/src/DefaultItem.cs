/// <summary>
/// Menu node offered for every node, with a fixed looked-up name, title and image.
/// </summary>
internal sealed class DefaultItem : MenuNode
{
    public DefaultItem()
          : base(StringLookup.GetString(-1399657802))
    {
    }

    public override bool IsAvailableFor(INodeBase node) => true;

    public override System.Drawing.Image GetImage() => ImageResources4.LoadBitmap21();

    public override string Title() => StringLookup.GetString(-1399684956);
}
