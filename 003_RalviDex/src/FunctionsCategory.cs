/*
 * A database-scoped tree node titled "Functions" and keyed "functions". It offers a fixed command
 * list and a folder icon, and returns no script object.
 */
using System.Drawing;

internal class FunctionsCategory : DatabaseScopedNode
{
    private static Bitmap functionsIcon;

    internal FunctionsCategory(IMongoRepository repository) : base("functions", repository)
    {
    }

    public override EntityBase GetScriptObject()
    {
        return null;
    }

    protected override ItemCollection3 GetItems()
    {
        // A new collection is built on each call. BeginGroup is set on the disconnect, expand and
        // list entries.
        return new ItemCollection3(new ActionContext[] { new DefaultCommand(), new DisconnectCommand { BeginGroup = true }, new RefreshCommand(), new ExpandFeature { BeginGroup = true }, new ListCommand { BeginGroup = true }, new EditItem(), new ExportCommand() });
    }

    public override string Title
    {
        get
        {
            return "Functions";
        }
    }

    public override Image Icon
    {
        get
        {
            // The icon is loaded on first access and then shared by every instance through the
            // static field.
            if (functionsIcon == null)
            {
                functionsIcon = ResourceImages.GetFunctionsFolderIcon();
            }
            return functionsIcon;
        }
    }
}
