/*
 * Opens page controllers for user stores or document entries and tracks each page with its node in
 * a static list shared by all instances. Reuse can therefore find a page opened through any
 * registry. Each new page gets CleanUpHandlers as a validation callback, which removes its entry
 * again, and the chosen page becomes the document tree's parent node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class SubscriptionRegistry4 : IRowCopier
{
    private readonly IConverterRegistry _converterRegistry;
    private readonly IDocumentTree _documentTree;
    public SubscriptionRegistry4(IConverterRegistry converterRegistry, IDocumentTree documentTree)
    {
        if(converterRegistry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413743));
        }
        if(documentTree == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413724));
        }
        _converterRegistry = converterRegistry;
        _documentTree = documentTree;
    }

    static private readonly List<SubscriptionEntry> _handlers = new List<SubscriptionEntry>();
    public void Subscribe(IUserStore e, bool handled)
    {
        SubscribeCore(e, handled, string.Empty);
    }
    public void Subscribe(IDocumentEntry e, bool handled, string connectionId = "")
    {
        SubscribeCore(e, handled, connectionId);
    }
    /// <summary>
    /// With reuse on, a shell already open on the server or database is brought forward; otherwise
    /// a new one is loaded and tracked. A non-empty script goes into the shell.
    /// </summary>
    private void SubscribeCore(INodeBase node, bool reuse, string script)
    {
        // Matches the node by reference. With reuse off, or when nothing matches, a new page is
        // created and added, so one node can end up with several entries.
        IPageController page = reuse ? _handlers.Where(x => x.Handler == node).Select(x => x.Target).FirstOrDefault() : null;
        if (page == null)
        {
            page = _converterRegistry.Resolve<IPageController>();
            IUserStore store = node as IUserStore;
            if (store != null)
            {
                page.Load(store);
            }
            else
            {
                // Anything that is not an IUserStore is cast to IDocumentEntry; the public
                // Subscribe overloads pass only these two kinds.
                page.Load((IDocumentEntry)node);
            }
            _handlers.Add(new SubscriptionEntry(page, node));
            page.AddValidation(new ViewHandler(CleanUpHandlers));
        }
        if (script != string.Empty)
        {
            page.InsertText(script);
        }
        _documentTree.SetParentNode(page);
    }
    private void CleanUpHandlers(IDataNode value)
    {
        // A new ViewHandler for the same method and instance equals the one that was added, so it
        // matches what AddValidation received.
        value.RemoveValidation(new ViewHandler(CleanUpHandlers));
        var toRemove = _handlers.Where(x => x.Target == value).FirstOrDefault();
        // When no entry matches, toRemove is null and Remove finds nothing to take out.
        _handlers.Remove(toRemove);
    }

    private sealed class SubscriptionEntry
    {
        internal readonly IPageController Target;
        internal readonly INodeBase Handler;

        internal SubscriptionEntry(IPageController target, INodeBase handler)
        {
            Target = target;
            Handler = handler;
        }
    }
}
