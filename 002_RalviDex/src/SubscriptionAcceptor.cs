/// <summary>
/// Opens column editor views for user editors and tracks them in a static list with per-editor
/// sequence numbers. Accept resolves a new IColumnEditor from the registry, opens it, attaches it
/// to the document tree and registers OnNodeReleased. When the view raises that handler, the
/// handler is detached and the matching subscription is removed. The list is static, so every
/// instance in the process shares it.
/// </summary>
internal sealed class SubscriptionAcceptor : IAcceptor
{
    private readonly IConverterRegistry converterRegistry;
    private readonly IDocumentTree documentTree;

    public SubscriptionAcceptor(IConverterRegistry database, IDocumentTree document) 
    {
        if (database == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399413369));
        }

        if (document == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399413366));
        }

        converterRegistry = database;
        documentTree = document;
    }

    /// <summary>
    /// Opens a new editor tab on the collection, tracked until its node is released. Tabs on the
    /// same collection are numbered: the first gets 0 (no number in its title), each further one
    /// the highest number in use plus one. A failed first load leaves nothing tracked.
    /// </summary>
    public void Accept(IUserEditor editor)
    {
        int id = 0;
        // The whole shared list is scanned. With ids 0 and 2 already open for this editor, the new
        // id is 3, not 1.
        foreach (Subscription open in subscriptions)
        {
            if (open.GetSubscriber() == editor && open.GetId() >= id)
            {
                id = open.GetId() + 1;
            }
        }
        // A fresh view is resolved on every call, so each tab has its own editor object.
        IColumnEditor view = converterRegistry.Resolve<IColumnEditor>();
        if (!view.Open(editor, id))
        {
            return;
        }
        documentTree.SetParentNode(view);
        subscriptions.Add(new Subscription(editor, view, id));
        // The handler is registered after the subscription is added, so a release can always find
        // its entry.
        view.AddValidation(new ViewHandler(OnNodeReleased));
    }

    private static readonly System.Collections.Generic.List<Subscription> subscriptions = 
        new System.Collections.Generic.List<Subscription>();

    private void OnNodeReleased(IDataNode serverDriver)
    {
        var matcher = new TargetMatcher
        {
            target = serverDriver
        };

        // A new delegate over the same method and instance compares equal, so this removes the
        // registration Accept made.
        matcher.target.RemoveValidation(new ViewHandler(OnNodeReleased));

        // Entries match by view reference. If none matches, FirstOrDefault yields null and
        // List.Remove(null) removes nothing.
        var subscription = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<Subscription>(subscriptions), matcher.MatchesTarget));

        subscriptions.Remove(subscription);
    }

    private sealed class Subscription
    {
        private readonly IUserEditor subscriber;
        private readonly IColumnEditor handler;
        private readonly int id;

        internal Subscription(IUserEditor myDocument, IColumnEditor collection, int items)
        {
            if (myDocument == null)
            {
                throw new System.ArgumentNullException(StringLookup.GetString(-1399413655));
            }

            if (collection == null)
            {
                throw new System.ArgumentNullException(StringLookup.GetString(-1399413636));
            }

            subscriber = myDocument;
            handler = collection;
            id = items;
        }

        internal IUserEditor GetSubscriber()
        {
            return subscriber;
        }

        internal IColumnEditor GetHandler()
        {
            return handler;
        }

        internal int GetId()
        {
            return id;
        }
    }

    /// <summary>
    /// Carries the released view into the predicate used by OnNodeReleased.
    /// </summary>
    private sealed class TargetMatcher
    {
        public IDataNode target;

        public TargetMatcher()
        {
        }

        internal bool MatchesTarget(Subscription x)
        {
            return x.GetHandler() == target;
        }
    }
}
