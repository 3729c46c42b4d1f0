/*
 * Shows the configuration presenter's shell for the clicked node, cast to IServer.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class SelectServerCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public SelectServerCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		// The AsConnectionNode result is not used; the node itself is cast to IServer on the next
		// line.
		NodeHelper.AsConnectionNode(node);
		diContainer.At<IConfigurationPresenter>().GetService().DisplayShell((IServer)node);
	}

	#endregion
}
