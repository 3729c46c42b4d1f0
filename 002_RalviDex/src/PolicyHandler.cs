/*
 * Keeps a converter registry and a document tree as readonly dependencies; construction throws
 * ArgumentNullException when either is null, checking the registry first.
 */
using System;

internal sealed partial class PolicyHandler
{
    private readonly IConverterRegistry _converterRegistry;
    private readonly IDocumentTree _documentTree;

    public PolicyHandler(IConverterRegistry converterRegistry, IDocumentTree documentTree)
    {
        if (converterRegistry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415606));
        }
        if (documentTree == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415587));
        }
        // Assigned once here and never replaced.
        _converterRegistry = converterRegistry;
        _documentTree = documentTree;
    }
}
