/*
 * Opens an editor window on a node chosen by the subclass. WriteItem resolves the window first,
 * asks SelectNode for the target, and returns without showing anything when that is null.
 * Otherwise it hands the target to the window and makes the window the current page.
 */
using System;

public abstract class WindowOpenerBase : IItemWriter
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

    /// <summary>
    /// Subclasses map the clicked node to the node to edit; returning null cancels opening.
    /// </summary>
    protected abstract ITreeNode SelectNode(ITreeNode node);

    protected WindowOpenerBase(IDiContainer diContainer, IPageNavigator windowManager)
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

	public void WriteItem(ITreeNode node)
	{
		// Resolved before SelectNode runs, so a window is still created even when the target turns
		// out null.
		IEditorWindow editorWindow =
			this.diContainer.imethod_4<IEditorWindow>();
		ITreeNode target = this.SelectNode(node);
		if (target == null)
		{
			return;
		}
		editorWindow.imethod_0().imethod_14(target);
		this.windowManager.SetCurrentPage(editorWindow.imethod_0());
	}
}
