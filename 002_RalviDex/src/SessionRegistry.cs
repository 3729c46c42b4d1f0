/*
 * Keeps at most one filter node per user store in a static dictionary shared by all instances.
 * Subscribe either makes the recorded node the tree's parent, or resolves a new node, parents it,
 * records it and registers HandleNodeRemoved, which unregisters itself and drops the store's
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

internal sealed class SessionRegistry : IRowSink
{
    private readonly IConverterRegistry converterRegistry;
    private readonly IDocumentTree documentTree;

    public SessionRegistry(IConverterRegistry converters, IDocumentTree tree)
    {
        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413578));
        }
        if (tree == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413575));
        }
        converterRegistry = converters;
        documentTree = tree;
    }

    /// <summary>
    /// One monitor per server: an open one is brought forward, otherwise a new one is started and
    /// tracked until it is released.
    /// </summary>
    public void Subscribe(IUserStore store)
    {
        IDataNode existing;
        // A store already recorded reuses its node, so no second node is resolved for it.
        if (nodesByStore.TryGetValue(store, out existing))
        {
            documentTree.SetParentNode(existing);
            return;
        }
        IFilterNode monitor = converterRegistry.Resolve<IFilterNode>();
        // A resolved node that does not contain the store is neither parented nor recorded.
        if (!monitor.ContainsFilterItem(store))
        {
            return;
        }
        documentTree.SetParentNode(monitor);
        nodesByStore.Add(store, monitor);
        monitor.AddValidation(new ViewHandler(HandleNodeRemoved));
    }

    private static readonly Dictionary<IUserStore, IDataNode> nodesByStore = new Dictionary<IUserStore, IDataNode>();

    private void HandleNodeRemoved(IDataNode node)
    {
        IDataNode target = node;
        target.RemoveValidation(new ViewHandler(HandleNodeRemoved));
        // Reverse lookup by value, scanning every entry and taking the first store whose node is
        // this one.
        IUserStore store = nodesByStore.Cast<KeyValuePair<IUserStore, IDataNode>>().Where(entry => entry.Value == target).Select(entry => entry.Key).FirstOrDefault();
        nodesByStore.Remove(store);
    }
}
