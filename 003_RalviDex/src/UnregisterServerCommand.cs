/*
 * Asks for confirmation and then detaches the clicked server from the workarea.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class UnregisterServerCommand : IEntityMover
{
	#region Fields

	private readonly IDatabaseSession2 workareaModel;
	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public UnregisterServerCommand(IDatabaseSession2 workareaModel, IDiContainer diContainer)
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
		NodeHelper.AsConnectionNode(node);

		// The node's title is inserted into the prompt. Any answer other than Yes cancels the
		// command, leaving the workarea unchanged.
		if (diContainer.At<IValueParser>().Parse(string.Format("Do you really wish to unregister '{0}' server?", node.Title)) != MessageResult.Yes)
			return;
		
		workareaModel.DetachEntity((IServer)node);
	}

	#endregion
}
