/*
 * Menu entry with a fixed caption and bitmap, offered only for nodes that resolve to an enabled
 * document entry; the caption gets a suffix when the entry is built in special mode.
 */
using System.Drawing;

internal sealed class ContentFilter : MenuNode
{
    private readonly bool m_special;

    internal ContentFilter(bool special) : base("هيكس")
    {
        m_special = special;
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        IDocumentEntry documentEntry = ElementHelpers.AsElementNode(node);
        // A node that does not resolve to a document entry gives null here and is rejected before
        // IsEnabled is called.
        return documentEntry != null && documentEntry.IsEnabled();
    }

    public override Image GetImage()
    {
        return ImageResources7.LoadBitmap54();
    }

    public override string Title()
    {
        return MenuNode.WithSuffix("هيكس", m_special);
    }
}
