/*
 * Menu command available only when the node resolves to a store whose IsEnabled returns true; a
 * null store counts as unavailable. Image and title are fixed.
 */
using System.Drawing;
namespace RalviDex;
internal sealed class FeatureDescriptor : MenuNode
{
    internal FeatureDescriptor()
        : base("var_ClearConsoleCommand")
    {
    }
    public override bool IsAvailableFor(INodeBase node)
    {
        IUserStore store = ElementHelpers.AsDocumentNode(node);
        return store?.IsEnabled() ?? false;
    }
    public override Image GetImage()
    {
        return ImageResources7.LoadBitmap61();
    }
    public override string Title()
    {
        return "var_CCacCD331F";
    }
}
