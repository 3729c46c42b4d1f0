/*
 * Menu entry built with "Scripts" and no image. It is offered only for tree nodes that yield an
 * enabled document node.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

internal sealed class FilterItem : MenuNode
{
    internal FilterItem()
        : base("Scripts")
    { }
    
    public override bool IsAvailableFor(INodeBase treeNode)
    {
        // A null result from AsDocumentNode makes the entry unavailable instead of throwing.
        IUserStore item = ElementHelpers.AsDocumentNode(treeNode);

        return item != null && item.IsEnabled();
    }

    [SpecialName]
    public override Image GetImage()
    {
        return null;
    }

    [SpecialName]
    public override string Title()
    {
        return "A representative of the object";
    }
}
