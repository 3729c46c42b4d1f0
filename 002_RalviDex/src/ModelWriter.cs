/*
 * Page mapper that converts a node into its user store with ElementHelpers.AsDocumentNode and
 * hands the store to the first part of the binding supplied at construction.
 */
using System;

internal sealed class ModelWriter : IPageMapper
{
    private readonly IBindable3 binding;

    public ModelWriter(IBindable3 binding)
    {
        if (binding == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415573));
        }
        this.binding = binding;
    }

    public void MapRecord(INodeBase node, MenuNode menu)
    {
        IUserStore store = ElementHelpers.AsDocumentNode(node);
        this.binding.GetFirst().Handle(store);
    }
}
