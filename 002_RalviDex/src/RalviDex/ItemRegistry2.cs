/*
 * Keeps at most one schema-reader node per folder view, in a static map shared by every instance.
 * Accept either brings a registered node forward through the document tree or resolves a new
 * reader, loads it with the view, makes it current and registers it. Registering hooks Unregister
 * through AddValidation. When invoked, Unregister unhooks itself and drops the map entry, so the
 * same view can be opened afresh.
 */
using System;
using System.Collections.Generic;
namespace RalviDex;
internal sealed class ItemRegistry2 : RegistryBase
{
    private readonly IConverterRegistry converterRegistry;
    private readonly IDocumentTree documentTree;
    public ItemRegistry2(IConverterRegistry registry, IDocumentTree tree)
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
    }
    /// <summary>
    /// One editor per user: an open one is brought forward, otherwise a new one is loaded with the
    /// user, shown and registered.
    /// </summary>
    public void Accept(IFolderView view)
    {
        IDataNode existing;
        if (registeredNodes.TryGetValue(view, out existing))
        {
            documentTree.SetParentNode(existing);
            return;
        }
        ISchemaReader editor = converterRegistry.Resolve<ISchemaReader>();
        editor.AddItemRef(view);
        documentTree.SetParentNode(editor);
        Register(view, editor);
    }

    /// <summary>
    /// Static, so lookups span every ItemRegistry2 instance. Keys are views and values are the
    /// nodes shown for them.
    /// </summary>
    private static readonly Dictionary<IFolderView, IDataNode> registeredNodes;
    /// <summary>
    /// Reverse lookup by value, since the map is keyed by view. Breaking right after Remove stops
    /// the foreach before it moves on over a changed dictionary, which would throw.
    /// </summary>
    private static void Unregister(IDataNode node)
    {
        node.RemoveValidation(Unregister);
        foreach (KeyValuePair<IFolderView, IDataNode> entry in registeredNodes)
        {
            if (entry.Value == node)
            {
                registeredNodes.Remove(entry.Key);
                break;
            }
        }
    }
    /// <summary>
    /// Dictionary.Add throws on a view that is already registered, so callers must check the map
    /// first, as Accept does.
    /// </summary>
    internal static void Register(IFolderView folder, ISchemaReader reader)
    {
        registeredNodes.Add(folder, reader);
        reader.AddValidation(Unregister);
    }
    static ItemRegistry2()
    {
        registeredNodes = new Dictionary<IFolderView, IDataNode>();
    }
}
