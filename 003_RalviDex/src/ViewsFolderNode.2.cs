/*
 * Folder node under a database that groups its views. It is titled "Views", has a shared icon
 * loaded on first use and shows a fixed context menu.
 */
using MongoDB.Bson;
using System.Drawing;


class ViewsFolderNode : DatabaseScopedNode
{
    private static Bitmap icon;
    internal ViewsFolderNode(IMongoRepository database)
        : base("views", database)
    {
    }
    public override EntityBase GetScriptObject()
    {
        // The folder has no script object of its own.
        return null;
    }

    protected override ItemCollection3 GetItems()
    {
        // Order of the menu: import, then disconnect and refresh in a new group, then expand in
        // another group, followed by the standard items.
        ItemCollection3 items = new ItemCollection3(new ActionContext[]
        {
            new ImportItem(),
            new DisconnectCommand
            {
                BeginGroup = true
            },
            new RefreshCommand(),
            new ExpandFeature
            {
                BeginGroup = true
            }
        });
        FeatureBuilder.AddStandardItems(items, false);
        return items;
    }
    public override string Title
    {
        get
        {
            return "Views";
        }
    }
    public override Image Icon
    {
        get
        {
            return icon ?? (icon = ResourceImages.GetViewFolderIcon());
        }
    }
}
