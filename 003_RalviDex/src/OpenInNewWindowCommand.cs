/*
 * Opens a node's documents in a new view, chosen by the server's options.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class OpenInNewWindowCommand : IEntityMover
{
	#region Fields

	private readonly IDiContainer diContainer;
	private readonly IPageNavigator windowManager;

	#endregion

	#region Construction

	public OpenInNewWindowCommand(IDiContainer diContainer, IPageNavigator windowManager)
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
		var collectionNode = NodeHelper.AsDatabaseNode(node);

		// With query tabs enabled, a query tab is bound to the node, its window requests are
		// attached through AttachmentHelper, and it becomes the current page. Otherwise the
		// document viewer begins on the node.
		if (collectionNode.Server.Options.UseQueryTabs())
		{
			var provider = diContainer.At<IQueryTabFactory>();

			provider.GetService().AddWindowRequestedHandler(r => AttachmentHelper.Attach(r, provider.GetService()));
			provider.GetService().Bind(collectionNode);

			windowManager.SetCurrentPage(provider.GetService());
		}
		else
		{
			diContainer.At<IDocumentViewer>().Begin(collectionNode);
		}
	}

	#endregion
}
