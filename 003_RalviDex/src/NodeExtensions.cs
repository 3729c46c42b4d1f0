/// <summary>
/// Walks from a tree node to its database or server by testing which interfaces the node
/// implements, and returns null when no route applies.
/// </summary>
static class NodeExtensions
{
    internal static IMongoRepository GetDatabase(IItem item)
    {
        IMongoRepository result;
        // A node that is itself a repository wins over one that only points to a database.
        if (item is IMongoRepository)
        {
            result = (IMongoRepository)item;
        }
        else
        {
            if (item is IBindable2)
            {
                result = ((IBindable2)item).GetDatabase;
            }
            else
            {
                result = null;
            }
        }
        return result;
    }
    internal static IServer GetServerNode(IItem item)
    {
        // The order of lookup is the node itself, then its parent reference, then its database's
        // server; null comes back if all three fail.
        IServer result;
        if (item is IServer)
        {
            result = (IServer)item;
        }
        else
        {
            if (item is IParentRef)
            {
                result = ((IParentRef)item).GetServer();
            }
            else
            {
                IMongoRepository database = NodeExtensions.GetDatabase(item);
                result = ((database != null) ? database.Server : null);
            }
        }
        return result;
    }
    internal static string GetNodeName(IItem item)
    {
        // Only store nodes have a name here; any other node gives an empty string, not null.
        if (!(item is IMongoStore))
        {
            return string.Empty;
        }
        return item.Title;
    }
}
