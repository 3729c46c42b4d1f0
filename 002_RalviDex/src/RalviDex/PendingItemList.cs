/*
 * Hands out pages resolved fresh from the converter registry and numbers them from a per-instance
 * counter. Each page joins a pending list and gets OnNodeReleased as its AddValidation callback.
 * That callback unhooks itself and drops the page, and the counter is reset only once the list is
 * empty.
 */
using System;
using System.Collections.Generic;
namespace RalviDex;
internal sealed class PendingItemList : IPageWriter
{
    private readonly IConverterRegistry converterRegistry;
    private readonly IDocumentTree documentTree;
    private readonly List<IDataNode> pendingNodes;
    private int counter;
    public PendingItemList(IConverterRegistry registry, IDocumentTree tree)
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
        pendingNodes = new List<IDataNode>();
        counter = 0;
    }
    /// <summary>
    /// Opens a new numbered map-reduce page on the database, with the named collection picked;
    /// numbering starts again once every page is closed.
    /// </summary>
    public void Write(IDocumentEntry entry, string name)
    {
        ProfileModel page = converterRegistry.Resolve<ProfileModel>();
        pendingNodes.Add(page);
        page.AddValidation(OnNodeReleased);
        // Numbering increments before use, so pages get 1, 2, 3. If page 2 closes while 1 and 3
        // stay open, the next page gets 4, not 2.
        counter++;
        page.AddIndex(entry, counter, name);
        documentTree.SetParentNode(page);
    }

    private void OnNodeReleased(IDataNode node)
    {
        node.RemoveValidation(OnNodeReleased);
        pendingNodes.Remove(node);
        if (pendingNodes.Count == 0)
        {
            counter = 0;
        }
    }
}
