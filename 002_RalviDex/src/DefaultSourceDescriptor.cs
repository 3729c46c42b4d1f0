/// <summary>
/// A menu node with a fixed image whose title is read from StringLookup by a numeric key on every
/// call.
/// </summary>
internal sealed class DefaultSourceDescriptor : MenuNode
{
    internal DefaultSourceDescriptor() : base("收藏子系统")
    {
    }

    public override global::System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap14();
    }

    public override string Title()
    {
        var name = StringLookup.GetString(-1399416368);
        return name;
    }
}
