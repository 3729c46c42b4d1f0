using System;
using System.Collections;
using System.Linq;

internal sealed class EventUnsubscriber : IItemWriter2
{
  private readonly IConverterRegistry registry;
  private readonly IDocumentTree documentTree;

  public EventUnsubscriber(IConverterRegistry registry, IDocumentTree documentTree)
  {
    if (registry == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399413483));
    if (documentTree == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399413480));
    this.registry = registry;
    this.documentTree = documentTree;
  }

  /// <summary>
  /// One tab per collection handle: an open one is brought forward, otherwise a new tab is bound
  /// to the handle, shown and tracked until it is released.
  /// </summary>
  public void WriteItem(ICollectionHandle collection)
  {
    IDataNode existing = (IDataNode)subscriptions[collection];
    if (existing != null)
    {
      documentTree.SetParentNode(existing);
      return;
    }
    IPageTable tab = registry.Resolve<IPageTable>();
    tab.SetIndex(collection);
    documentTree.SetParentNode(tab);
    subscriptions.Add(collection, tab);
    tab.AddValidation(new ViewHandler(Detach));
  }

  /// <summary>
  /// Static and shared by every instance: it maps collection handles to the data nodes subscribed
  /// through them.
  /// </summary>
  private static readonly Hashtable subscriptions = new Hashtable();

  /// <summary>
  /// Handler that removes itself from the node, then drops the matching subscription entry. If no
  /// entry matches, the handle is null and Hashtable.Remove throws ArgumentNullException.
  /// </summary>
  private static void Detach(IDataNode node)
  {
    node.RemoveValidation(new ViewHandler(Detach));
    // Linear scan by value; only the first handle mapped to this node is removed.
    ICollectionHandle handle = subscriptions.Cast<DictionaryEntry>()
      .Where(entry => entry.Value == node)
      .Select(entry => (ICollectionHandle)entry.Key)
      .FirstOrDefault();
    subscriptions.Remove(handle);
  }
}
