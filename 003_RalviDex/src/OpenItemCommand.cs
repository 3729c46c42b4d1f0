/*
 * Runs the edit action for the clicked node when it is an IFilterHandle; otherwise it does
 * nothing.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class OpenItemCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public OpenItemCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var container = node as IFilterHandle;

		if (container != null)
			diContainer.At<IEditUserAction>().Execute(container);
	}

	#endregion
}
