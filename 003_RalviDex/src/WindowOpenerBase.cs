using System;

/// <summary>
/// Base for openers that pick a target node and show it in an editor window.
/// </summary>
internal abstract class WindowOpenerBase : IImportSqlService
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

    /// <summary>
    /// Return null to skip opening; the window is already resolved by then.
    /// </summary>
    protected abstract IItem SelectNode(IItem node);

    protected WindowOpenerBase(IDiContainer diContainer, IHierarchyNode windowManager)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManager == null)
		{
			throw new ArgumentNullException("windowManager");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManager;
	}

	public void Execute(IItem node)
	{
		IImportSqlModel editorWindow =
			this.diContainer.imethod_4<IImportSqlModel>();
		IItem target = this.SelectNode(node);
		// Nothing is navigated to when the subclass rejects the node.
		if (target == null)
		{
			return;
		}
		editorWindow.Subject().SetOwner(target);
		this.windowManager.SetParent(editorWindow.Subject());
	}
}
