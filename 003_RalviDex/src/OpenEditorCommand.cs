/*
 * Opens the action that matches the node's kind: IDatabaseActions for an IMongoStore and
 * ICollectionActions for an IDocumentStore.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class OpenEditorCommand : IEntityMover
{
	#region Fields

	private readonly IDatabaseSession2 workareaModel;
	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public OpenEditorCommand(IDatabaseSession2 workareaModel, IDiContainer diContainer)
	{
		if (workareaModel == null)
			throw new ArgumentNullException("workareaModel");

		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.workareaModel = workareaModel;
		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		// An IMongoStore returns early, so IDocumentStore is checked only for other nodes. Nodes
		// of neither kind do nothing.
		if (node is IMongoStore)
		{
			diContainer.At<IDatabaseActions>().Execute((IMongoStore)node);
			return;
		}

		if (node is IDocumentStore)
		{
			diContainer.At<ICollectionActions>().Execute((IDocumentStore)node);
		}
	}

	#endregion
}
