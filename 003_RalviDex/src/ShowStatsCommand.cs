/*
 * Runs the IViewOpenAction for the clicked node when it is an IStorageProvider; other nodes are
 * ignored.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ShowStatsCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public ShowStatsCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		if (node is IStorageProvider)
		{
			var nodeModel = (IStorageProvider)node;
			diContainer.At<IViewOpenAction>().Execute(nodeModel);
		}
	}

	#endregion
}
