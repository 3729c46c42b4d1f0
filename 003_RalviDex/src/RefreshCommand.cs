/*
 * Reloads a database or connection node in the background. Execute takes the database node from
 * NodeHelper, or else the connection node, and stores it as displayNameProvider. It then creates
 * the node's connection action and subscribes a delegate that writes a Refreshing message and
 * calls Load. When the progress model closes, OnProgressClosed unhooks itself and, unless
 * GetIsChecked reports true, adds the node's refresh items to the workarea. Nodes of neither kind
 * are ignored.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class RefreshCommand : IEntityMover
{
	#region Fields

	private readonly IDatabaseSession2 workareaModel;
	private readonly IContainerProvider progressModelFactory;
	/// <summary>
	/// Shared between Execute and OnProgressClosed; each Execute on a matching node replaces them.
	/// </summary>
	private IEventSource connectionAction;
	private IEventSourceProvider displayNameProvider;
	private IEventHost progressModel;

	#endregion

	#region Construction

	public RefreshCommand(IDatabaseSession2 workareaModel, IContainerProvider progressModelFactory)
	{
		if (workareaModel == null)
			throw new ArgumentNullException("workareaModel");

		if (progressModelFactory == null)
			throw new ArgumentNullException("progressModelFactory");

		this.workareaModel = workareaModel;
		this.progressModelFactory = progressModelFactory;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var databaseNode = NodeHelper.AsDatabaseNode(node);

		if (databaseNode != null)
		{
			displayNameProvider = databaseNode;
			// Title and tooltip are read before subscribing and captured by the delegate for its
			// status message.
			var nodeName = databaseNode.Title;
			var nodeTypeName = databaseNode.Tooltip;

			progressModel = progressModelFactory.GetContainer();
			progressModel.SetIsActive(true);
			progressModel.SetIsLocked(true);
			progressModel.AddClosedHandler(OnProgressClosed);
			// Created before Subscribe because both the delegate and OnProgressClosed use this
			// action.
			connectionAction = displayNameProvider.CreateConnectionAction();
			progressModel.Subscribe(delegate(IOutputSink progress)
			{
				progress.Write(string.Format("Refreshing '{0}' {1}...", nodeName, nodeTypeName), false);
				connectionAction.Load();
			});
		}
		else
		{
			var collctionNode = NodeHelper.AsConnectionNode(node);

			if (collctionNode != null)
			{
				displayNameProvider = collctionNode;
				var nodeName = collctionNode.Title;
				var nodeTypeName = collctionNode.Tooltip;

				progressModel = progressModelFactory.GetContainer();
				progressModel.SetIsActive(true);
				progressModel.SetIsLocked(true);
				progressModel.AddClosedHandler(OnProgressClosed);
				connectionAction = displayNameProvider.CreateConnectionAction();
				progressModel.Subscribe(delegate(IOutputSink progress)
				{
					progress.Write(string.Format("Refreshing '{0}' {1}...", nodeName, nodeTypeName), false);
					connectionAction.Load();
				});
			}
		}
	}

	private void OnProgressClosed()
	{
		progressModel.RemoveClosedHandler(OnProgressClosed);

		// Refresh items are built from the same action that ran Load, and only when GetIsChecked
		// is false.
		if (progressModel.GetIsChecked() == false)
		{
			var refreshInfos = displayNameProvider.RefreshItems(connectionAction);

			workareaModel.AddNode(refreshInfos);
		}
	}

	#endregion
}
