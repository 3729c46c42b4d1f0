/*
 * Opens a shell for one or more IFilterHandle items. It uses the item array of a
 * DeleteUsersCommand context when that array is not empty, and otherwise the clicked node if it is
 * an IFilterHandle.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;

internal class CopySelectionCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public CopySelectionCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var multipleContext = context as DeleteUsersCommand;
		System.Collections.Generic.List<IFilterHandle> collectionNodes;

		// An empty context array falls back to the single node. If that node is not an
		// IFilterHandle, nothing is shown.
		if (multipleContext != null && multipleContext.GetItemArray().Length > 0)
		{
			collectionNodes = multipleContext.GetItemArray().ToList();
		}
		else if (node is IFilterHandle)
		{
			collectionNodes = new System.Collections.Generic.List<IFilterHandle> {(IFilterHandle) node};
		}
		else return;

		diContainer.At<IDocumentSelection>().GetService().DisplayShell(collectionNodes);
	}

	#endregion
}
