/*
 * Passes a node's element view to the argument binder, together with the name of its document root
 * when the node is a BindingNode.
 */
using System;

internal sealed class ItemPersistenceHandler : IPageMapper
{
    // References
    private readonly IArgumentBinder m_Binder;

    public ItemPersistenceHandler(IArgumentBinder binder)
    {
        if (binder == null) { throw new ArgumentNullException(StringLookup.GetString(-1399414929)); }

        m_Binder = binder;
    }

    public void MapRecord(INodeBase node, MenuNode menu)
    {
        IDocumentEntry entry = ElementHelpers.AsElementNode(node);
        // Any other node type is bound with an empty root name.
        string documentRoot = node is BindingNode bindingNode ? bindingNode.GetDocumentRoot().GetName() : string.Empty;
        m_Binder.BindArgument(entry, documentRoot);
    }
}
