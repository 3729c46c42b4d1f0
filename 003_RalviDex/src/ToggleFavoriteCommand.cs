/*
 * Hands the database node that NodeHelper derives from the clicked node to the IFavorites
 * service's StoredProcedureEditor.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ToggleFavoriteCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public ToggleFavoriteCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var collectionNode = NodeHelper.AsDatabaseNode(node);

		diContainer.At<IFavorites>().GetService().StoredProcedureEditor(collectionNode);
	}

	#endregion
}
