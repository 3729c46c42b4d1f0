/*
 * Holds the converter registry and document tree given at construction and throws
 * ArgumentNullException when either is null. The static page index set it declares is shared by
 * every instance.
 */
using System;

internal sealed partial class SessionProvider
{
    private readonly IConverterRegistry converters;

    private readonly IDocumentTree documentTree;

    private static IPageIndexSet pageIndexes;

    public SessionProvider(IConverterRegistry convertersP, IDocumentTree documentTreeP)
    {
        if (convertersP == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413064));
        }

        if (documentTreeP == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413053));
        }

        this.converters = convertersP;
        this.documentTree = documentTreeP;
    }
}
