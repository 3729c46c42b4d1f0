/// <summary>
/// Opens an editor only for nodes that NodeHelper.AsDatabaseNode maps to a database node.
/// </summary>
internal class ServerWindowOpener : WindowOpenerBase
{
    public ServerWindowOpener(IDiContainer diContainer, IPageNavigator windowManager) : base(diContainer, windowManager)
    {
	}

    /// <summary>
    /// A null result makes WriteItem return without showing anything.
    /// </summary>
    protected override ITreeNode SelectNode(ITreeNode node)
    {
        return NodeHelper.AsDatabaseNode(node);
    }
}
