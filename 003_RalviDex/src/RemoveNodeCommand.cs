/*
 * Hands the clicked node to the workarea's AttachContext; the command adds no check or
 * confirmation of its own.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class RemoveNodeCommand : IEntityMover
{
	#region Fields

	private readonly IDatabaseSession2 workareaModel;

	#endregion

	#region Construction

	public RemoveNodeCommand(IDatabaseSession2 workareaModel)
	{
		if (workareaModel == null)
			throw new ArgumentNullException("workareaModel");

		this.workareaModel = workareaModel;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		workareaModel.AttachContext(node);
	}

	#endregion
}
