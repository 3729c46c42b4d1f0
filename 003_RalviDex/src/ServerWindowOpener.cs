/// <summary>
/// Opens an editor only for nodes that NodeExtensions.GetDatabase maps to a database node.
/// </summary>
internal class ServerWindowOpener : WindowOpenerBase
{
    public ServerWindowOpener(IDiContainer diContainer, IHierarchyNode windowManager) : base(diContainer, windowManager)
    {
	}

    /// <summary>
    /// A null result makes Execute return without showing anything.
    /// </summary>
    protected override IItem SelectNode(IItem node)
    {
        return NodeExtensions.GetDatabase(node);
    }
}
