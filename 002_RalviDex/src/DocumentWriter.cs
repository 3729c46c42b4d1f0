/*
 * Builds MongoDB BsonDocument commands from node tooltips, role documents and an optional scan
 * position, and hands each one to the store to run.
 */
using MongoDB.Bson;

internal sealed class DocumentWriter : IDialogHost
{
    private readonly IMongoStore2 store;

    internal DocumentWriter(IMongoStore2 store)
    {
        if (store == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399441123));
        }

        this.store = store;
    }

    public void ShowGridDialog(IGridNodeView node, ScanPosition position)
    {
        // The first element holds the node's tooltip under a fixed key, which makes it the first
        // field in the command.
        var command = new BsonDocument {
            {
                StringLookup.GetString(-1399800143), node.GetTooltip()
            }
        };

        if (position != null)
        {
            // The position is included only when one is given, always under the same key in all
            // three methods.
            command.Add(StringLookup.GetString(-1399441120), position.ToBsonDocument());
        }

        store.RunDocument(command);
    }

    public void ShowGridDialogWithNode(IGridNodeView node, RoleDocument role, ScanPosition position)
    {
        var command = new BsonDocument();
        command.Add(StringLookup.GetString(-1399807855), node.GetTooltip());
        // The role adds its own fields after the tooltip field, so the tooltip stays first.
        role.WriteTo(command);

        if (position != null)
        {
            command.Add(StringLookup.GetString(-1399441120), position.ToBsonDocument());
        }

        store.RunDocument(command);
    }

    public void ShowDialog(RoleDocument role, ScanPosition position)
    {
        var command = new BsonDocument();
        // The role's name goes in first, and then the role writes its remaining fields.
        command.Add(StringLookup.GetString(-1399801250), role.GetName());
        role.WriteTo(command);

        if (position != null)
        {
            command.Add(StringLookup.GetString(-1399441120), position.ToBsonDocument());
        }

        store.RunDocument(command);
    }
}
