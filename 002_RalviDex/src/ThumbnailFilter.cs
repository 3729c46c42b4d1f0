/*
 * Menu entry, with its title and image from resources, that is offered only for nodes
 * ElementHelpers converts to an IUserStore that is enabled. CheckValid applies the same enabled
 * test directly to a store that is already in hand.
 */
using System.Drawing;

internal sealed class ThumbnailFilter : MenuNode {
    /// <summary>
    /// Init
    /// </summary>
    internal ThumbnailFilter() : base(StringLookup.GetString(-1399770046)) {
    }

    public static bool CheckValid(IUserStore store) {
        return store.IsEnabled();
    }

    public override bool IsAvailableFor(INodeBase node) {
        IUserStore store = ElementHelpers.AsDocumentNode(node);
        return store != null && store.IsEnabled();
    }

    public override Image GetImage() {
        return ImageResources7.LoadBitmap31();
    }

    public override string Title() {
        return StringLookup.GetString(-1399416521);
    }
}
