internal sealed partial class SubscriptionManager : IValueAssigner
{
    private readonly IConverterRegistry converters;
    private readonly IDocumentTree tree;
    /// <summary>
    /// Maps each subscribed node to its open view. Hashtable returns null for a missing key, and
    /// CreateView relies on that.
    /// </summary>
    private readonly System.Collections.Hashtable views;

    public SubscriptionManager(IConverterRegistry converters, IDocumentTree tree)
    {
        if (converters == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399412895));
        }

        if (tree == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399412876));
        }

        this.converters = converters;
        this.tree = tree;
        views = new System.Collections.Hashtable();
    }

    /// <summary>
    /// When CreateView returns null for an already tracked store, nothing else happens here.
    /// </summary>
    public void Subscribe(IUserStore store)
    {
        IItemListView view = CreateView(store);

        if (view != null) {
            view.AddDocument(store);
            tree.SetParentNode(view);
        }
    }

    /// <summary>
    /// Entries are attached as the view's owner, while stores are added as documents.
    /// </summary>
    public void Subscribe(IDocumentEntry entry)
    {
        IItemListView view = CreateView(entry);

        if (view != null) {
            view.SetOwner(entry);
            tree.SetParentNode(view);
        }
    }

    /// <summary>
    /// One page per node: an open page is brought forward and null is returned; otherwise a new
    /// page is resolved and tracked until it is released.
    /// </summary>
    private IItemListView CreateView(INodeBase node)
    {
        // The lookup uses the node's Equals and GetHashCode, so two nodes that compare equal share
        // one view.
        IItemListView existing = (IItemListView)views[node];
        if (existing != null) {
            tree.SetParentNode(existing);
            return null;
        }
        IItemListView view = converters.Resolve<IItemListView>();
        // Hashtable.Add throws ArgumentException on a duplicate key, and the lookup above prevents
        // that for the same node.
        views.Add(node, view);
        // Registers OnNodeRemoved on the view so that its map entry is dropped when the view
        // invokes the handler.
        view.AddValidation(new ViewHandler(OnNodeRemoved));
        return view;
    }

    private void OnNodeRemoved(IDataNode node)
    {
        SubscriptionManager.UnsubscribeClosure closure = new SubscriptionManager.UnsubscribeClosure();
        closure.target = node;
        // Detaches the handler from the object it was called with before that entry is looked up.
        closure.target.RemoveValidation(new ViewHandler(OnNodeRemoved));
        // Scans every entry linearly, because the map is keyed by node and the search is by view.
        // Values are matched by reference.
        INodeBase key = System.Linq.Enumerable.FirstOrDefault<INodeBase>(System.Linq.Enumerable.Select<System.Collections.DictionaryEntry, INodeBase>(System.Linq.Enumerable.Where<System.Collections.DictionaryEntry>(System.Linq.Enumerable.Cast<System.Collections.DictionaryEntry>(views), new System.Func<System.Collections.DictionaryEntry, bool>(closure.MatchesTarget)), SubscriptionManager.KeyExtractor.KeySelector ?? (SubscriptionManager.KeyExtractor.KeySelector = new System.Func<System.Collections.DictionaryEntry, INodeBase>(SubscriptionManager.KeyExtractor.Instance.GetKey))));
        // If no entry matches, key is null, and Hashtable.Remove(null) throws
        // ArgumentNullException.
        views.Remove(key);
    }

    /// <summary>
    /// Cached key selector. KeySelector starts null and is created once, on first use in
    /// OnNodeRemoved.
    /// </summary>
    [System.Serializable]
    private sealed class KeyExtractor
    {
        public static System.Func<System.Collections.DictionaryEntry, INodeBase> KeySelector;
        public static readonly SubscriptionManager.KeyExtractor Instance = new SubscriptionManager.KeyExtractor();

        public KeyExtractor()
        {
        }

        internal INodeBase GetKey(System.Collections.DictionaryEntry entry)
        {
            return (INodeBase)entry.Key;
        }
    }

    /// <summary>
    /// Carries the view that the Where predicate in OnNodeRemoved matches against.
    /// </summary>
    private sealed class UnsubscribeClosure
    {
        public IDataNode target;

        public UnsubscribeClosure()
        {
        }

        internal bool MatchesTarget(System.Collections.DictionaryEntry entry)
        {
            return entry.Value == target;
        }
    }
}
