/*
 * Menu entry offered only for nodes that convert to an enabled document store. Its title is the
 * export-data form text passed, together with the constructor's flag, to MenuNode.WithSuffix, and
 * its icon is a bitmap resource.
 */
using System.Drawing;
using DataGridExportTool.Properties;

internal sealed class ShellFileFilter : MenuNode
{
    private readonly bool _IsSlave_MakesTransparentToWaitClose;

    internal ShellFileFilter(bool istransparent) : base("ExportingForm_DBBNDR2Impl")
    {
        this._IsSlave_MakesTransparentToWaitClose = istransparent;
    }
    public override bool IsAvailableFor(INodeBase node)
    {
        // A null result means the node is not a document node, so the entry is not offered.
        IUserStore store = ElementHelpers.AsDocumentNode(node);
        return store != null && store.IsEnabled();
    }
    public override Image GetImage() => ImageResources7.LoadBitmap38();
    public override string Title() => MenuNode.WithSuffix(DataGridExportTool.Properties.Resources.ExportDataForm, this._IsSlave_MakesTransparentToWaitClose);
}
