/*
 * Tracks one file-browser node per document entry in a Hashtable keyed by entry. BindArgument
 * reuses a tracked node, or resolves a new one from the converter registry and hooks
 * OnNodeReleased through AddValidation. That callback unhooks itself and drops the node's entry,
 * so the next call for that entry opens a fresh browser.
 */
using System;
using System.Collections;
using System.Linq;
namespace RalviDex;
internal sealed class SessionIndex : IArgumentBinder
{
    private readonly IConverterRegistry converterRegistry;
    private readonly IDocumentTree documentTree;
    private readonly Hashtable sessions;
    public SessionIndex(IConverterRegistry registry, IDocumentTree tree)
    {
        if (registry == null)
        {
            throw new ArgumentNullException("var_SettingsControlFactory");
        }
        if (tree == null)
        {
            throw new ArgumentNullException("var_ToolWindowPanelCollection");
        }
        converterRegistry = registry;
        documentTree = tree;
        sessions = new Hashtable();
    }
    /// <summary>
    /// One file browser per database: an open one is brought forward, otherwise a new one is
    /// opened on the given bucket root, shown and tracked until it is released.
    /// </summary>
    public void BindArgument(IDocumentEntry entry, string documentRoot)
    {
        // The Hashtable indexer returns null for a missing key, so no separate lookup is needed.
        IDataNode existing = (IDataNode)sessions[entry];
        if (existing != null)
        {
            documentTree.SetParentNode(existing);
            return;
        }
        IPageSchema browser = converterRegistry.Resolve<IPageSchema>();
        browser.SetOwner(entry, documentRoot);
        documentTree.SetParentNode(browser);
        sessions.Add(entry, browser);
        browser.AddValidation(OnNodeReleased);
    }

    private void OnNodeReleased(IDataNode node)
    {
        node.RemoveValidation(OnNodeReleased);
        // Reverse lookup by value, since the table is keyed by entry.
        IDocumentEntry entry = sessions.Cast<DictionaryEntry>().Where((DictionaryEntry kvp) => kvp.Value == node).Select<DictionaryEntry, IDocumentEntry>((DictionaryEntry kvp) => (IDocumentEntry)kvp.Key).FirstOrDefault();
        sessions.Remove(entry);
    }
}
