/*
 * Shows one connection screen per server. Execute reuses the screen cached for a server or
 * creates, binds, registers and initializes a new one, then makes it the current page. When a
 * screen raises Clicked, OnDestroyConnectionController drops its entry, so the next Execute builds
 * a fresh screen.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;

internal class OpenTabCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;
	private readonly IPageNavigator windowManager;
	/// <summary>
	/// Maps each server node to its open screen. Because it is static, every OpenTabCommand
	/// instance shares the same entries.
	/// </summary>
	private static readonly System.Collections.Hashtable trasactions = new System.Collections.Hashtable();

	#endregion

	#region Construction

	public OpenTabCommand(IDiContainer diContainer, IPageNavigator windowManager)
	{
		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		if (windowManager == null)
			throw new ArgumentNullException("windowManager");

		this.diContainer = diContainer;
		this.windowManager = windowManager;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var serverNode = NodeHelper.AsConnectionNode(node);
		Execute(serverNode);
	}

	private void Execute(IServer serverNode)
	{
		var instance = (IRecordGrid) trasactions[serverNode];

		if (instance != null)
		{
			windowManager.SetCurrentPage(instance);
		}
		else
		{
			var connectionController = diContainer.At<IActionScreen>();

			connectionController.GetService().Bind(serverNode);
			// Hashtable.Add throws on a duplicate key, so the lookup above must find no entry
			// before this runs.
			trasactions.Add(serverNode, connectionController.GetService());

			connectionController.GetService().add_Clicked(OnDestroyConnectionController);
			connectionController.GetService().Initialize();

			windowManager.SetCurrentPage(connectionController.GetService());
		}
	}

	private void OnDestroyConnectionController(IColorSource connectionController)
	{
		connectionController.Clicked -= OnDestroyConnectionController;
		// Finds the key whose value is this screen, comparing by reference.
		var node = trasactions.Cast<System.Collections.DictionaryEntry>().Where(p => p.Value == connectionController).Select(v => (ITreeNode)v.Key).FirstOrDefault();
		trasactions.Remove(node);
	}

	#endregion
}
