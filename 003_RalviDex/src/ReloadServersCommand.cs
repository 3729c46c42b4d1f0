/*
 * Reloads the server configuration through the IConfigurationPresenter service; the clicked node
 * and context are not used.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ReloadServersCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;

	#endregion

	#region Construction

	public ReloadServersCommand(IDiContainer diContainer)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		diContainer.At<IConfigurationPresenter>().GetService().Reload();
	}

	#endregion
}
