/// <summary>
/// Holds a converter registry and a document tree, both required at construction; each null
/// argument raises ArgumentNullException named by its own looked-up string.
/// </summary>
sealed class ContextBinder
{
    private readonly IConverterRegistry converterRegistry;
    private readonly IDocumentTree documentTree;

    public ContextBinder(IConverterRegistry registry, IDocumentTree tree)
    {
        if(registry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399414846));
        }
        if(tree == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399414827));
        }
        converterRegistry = registry;
        documentTree = tree;
    }
}
