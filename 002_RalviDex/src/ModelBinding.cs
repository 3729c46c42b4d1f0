/*
 * Keeps a converter registry and a document tree; the constructor checks the converters before the
 * tree and throws ArgumentNullException for whichever is null first.
 */
using System;

internal sealed class ModelBinding
{
    private readonly IConverterRegistry converters;
    private readonly IDocumentTree tree;

    public ModelBinding(IConverterRegistry converters, IDocumentTree tree)
    {
        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415554));
        }

        if (tree == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415807));
        }

        this.converters = converters;
        this.tree = tree;
    }
}
