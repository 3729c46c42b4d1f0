/*
 * Folder node that groups GridFS bucket children under a database. It has a fixed title, one
 * shared lazily loaded icon and a fixed context menu.
 */
using System.Drawing;

internal class GridFsBucketsNode : DatabaseScopedNode
{
    private static Bitmap _bucketsImage;

    internal GridFsBucketsNode(IMongoRepository repository)
        : base("gridfsbuckets", repository)
    {
    }

    /// <summary>
    /// Returns null, so this folder supplies no script object.
    /// </summary>
    public override EntityBase GetScriptObject()
    {
        return null;
    }

    /// <summary>
    /// Builds a new but identical menu on each call. EditItem is marked as the default action.
    /// </summary>
    protected override ItemCollection3 GetItems()
    {
        return new ItemCollection3(new ActionContext[]
        {
            new CollapseItem
            {
                BeginGroup = true
            },
            new DisconnectCommand
            {
                BeginGroup = true
            },
            new RefreshCommand(),
            new ExpandFeature
            {
                BeginGroup = true
            },
            new EditItem
            {
                BeginGroup = true,
                IsDefault = true
            },
            new ListCommand(),
            new ExportCommand()
        });
    }

    public override Image Icon
    {
        get
        {
            // The bitmap is static, so every bucket folder shares it and it is loaded only once.
            if (_bucketsImage == null)
            {
                _bucketsImage = ResourceImages.GetGridFsFolderIcon();
            }
            return _bucketsImage;
        }
    }

    public override string Title
    {
        get
        {
            return "GridFS Buckets";
        }
    }
}
