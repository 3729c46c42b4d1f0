/*
 * Turns folder-view and document actions into single BSON command documents and runs them through
 * the injected store. Each public method first checks that CreateReader on the relevant node or
 * document returns 0, and throws ArgumentOutOfRangeException for any other value. The filter paths
 * cast the document to CompositeFilter and put its name under a command key. They then let the
 * filter append its own fields and send the command.
 */
using MongoDB.Bson;
using System;

internal sealed class BsonChangeHandler : IItemFilter
{
    private readonly IMongoStore2 store;

    internal BsonChangeHandler(IMongoStore2 store)
    {
        if (store == null)
        {
            throw new ArgumentNullException(nameof(store));
        }
        this.store = store;
    }

    public void ExcludeItem(IFolderView view)
    {
        // Only a result of 0 is handled, and then the command holds just the root node's name.
        if (view.GetRootNode().CreateReader() == 0)
        {
            BsonDocument command = new BsonDocument
            {
                { StringLookup.GetString(-1399631659), view.GetRootNode().GetName() }
            };
            this.store.RunDocument(command);
            return;
        }
        throw new ArgumentOutOfRangeException();
    }

    public void ApplyItemFilter(IFolderView view, DocumentBase document)
    {
        if (document.CreateReader() == 0)
        {
            // The cast throws InvalidCastException if a document reporting 0 is not a
            // CompositeFilter.
            this.SendItemFilterCommand((CompositeFilter)document);
            return;
        }
        throw new ArgumentOutOfRangeException();
    }

    public void ApplyFilter(DocumentBase document)
    {
        if (document.CreateReader() == 0)
        {
            this.SendFilterCommand((CompositeFilter)document);
            return;
        }
        throw new ArgumentOutOfRangeException();
    }

    private void SendFilterCommand(CompositeFilter filter)
    {
        // The name element is added before WriteTo runs, so it precedes any fields the filter
        // appends.
        BsonDocument command = new BsonDocument
        {
            { StringLookup.GetString(-1399628300), filter.GetName() }
        };
        filter.WriteTo(command);
        this.store.RunDocument(command);
    }

    private void SendItemFilterCommand(CompositeFilter filter)
    {
        // Same shape as SendFilterCommand, but under a different command key.
        BsonDocument command = new BsonDocument
        {
            { StringLookup.GetString(-1399635603), filter.GetName() }
        };
        filter.WriteTo(command);
        this.store.RunDocument(command);
    }
}
