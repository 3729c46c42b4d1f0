/*
 * A menu node that is visible for every hint, shows a fixed image and titles itself "Code", passed
 * through MenuNode.WithSuffix with the skip flag.
 */
using DevExpress.Skins;

internal sealed class BooleanFilter : MenuNode
{
    private readonly bool skip;

    internal BooleanFilter(bool skip) : base("静态代码分析子系统")
    {
        this.skip = skip;
    }
    public override bool IsVisibleFor(INodeBase hint)
    {
        return true;
    }

    public override global::System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap37();
    }

    public override string Title()
    {
        var text = MenuNode.WithSuffix("Code", skip);
        return text;
    }
}
