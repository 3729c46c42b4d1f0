/*
 * Runs the IFunctionDropAction on the database node that NodeHelper derives from the clicked node.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ShowDiagnosticsCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public ShowDiagnosticsCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var databaseNode = NodeHelper.AsDatabaseNode(node);
		diContainer.At<IFunctionDropAction>().Execute(databaseNode);
	}

	#endregion
}
