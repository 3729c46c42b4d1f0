/*
 * Connects a tree node's server in the background. Execute first asks for a missing password when
 * one is needed, then opens an active, locked progress model and subscribes GetMetadataAsync to
 * it. GetMetadataAsync connects and loads through the node's connection action and forwards the
 * action's progress text to the sink. When the progress model closes, OnProgressClosed unhooks
 * both handlers and, if OnConnectionError recorded no exception, disposes the action through the
 * node, expands it and adds its details and summary items to the workarea.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ConnectCommand : IEntityMover
{
	#region Fields

	private readonly IDatabaseSession2 workareaModel;
	private readonly IContainerProvider progressModelFactory;
	private readonly IDiContainer diContainer;

	/// <summary>
	/// Per-run state set by Execute and read by the progress callbacks; calling Execute again
	/// replaces it.
	/// </summary>
	private IProcessor connectionAction;
	private IProcessorController displayNameProvider;
	private ITreeNode store;

	private IEventHost progressModel;
	/// <summary>
	/// Holds a sink only while GetMetadataAsync runs, so OnConnectionProgress has somewhere to
	/// write; it is cleared in the finally block.
	/// </summary>
	private IOutputSink progress;
	private Exception connectionException;

	#endregion

	#region Construction

	public ConnectCommand(IDatabaseSession2 workareaModel, IContainerProvider progressModelFactory, IDiContainer diContainer)
	{
		if (workareaModel == null)
			throw new ArgumentNullException("workareaModel");

		if (progressModelFactory == null)
			throw new ArgumentNullException("progressModelFactory");

		if (diContainer == null)
			throw new ArgumentNullException("diContainer");

		this.workareaModel = workareaModel;
		this.progressModelFactory = progressModelFactory;
		this.diContainer = diContainer;
	}

	#endregion

	#region Methods

	public void Execute(ITreeNode node, MenuCommand context)
	{
		var serverModel = node as IDocumentEntity;

		if (serverModel != null && serverModel.Document.IsConnected() == false)
		{
			var serverParameters = serverModel.Document.GetParameters();
			// Direct and Custom2 topologies count as tunnel topologies for the password check
			// below.
			var isTunnelTopology = serverParameters.GetConnectionTopology() == ClusterKind.Direct || serverParameters.GetConnectionTopology() == ClusterKind.Custom2;
			// A prompt is needed when there are credentials with an empty password, or when a
			// tunnel topology has an enabled primary host that uses password authentication with
			// an empty password.
			var isPassphraseRequired =
				(serverParameters.HasCredentials() == true && serverParameters.GetPassword() == string.Empty) ||
				(
					isTunnelTopology == true &&
					serverParameters.GetPrimaryHost().IsEnabled == true &&
					serverParameters.GetPrimaryHost().Authentication.UsesPrivateKey() == false &&
					serverParameters.GetPrimaryHost().Authentication.GetPassword() == string.Empty
				);

			if (isPassphraseRequired == true)
			{
				var passphraseProvider = diContainer.At<IConnectionFactory>();

				// If the prompt returns false, the command stops before any progress model is
				// created.
				if (passphraseProvider.GetService().RequestPassword(serverModel) == false)
					return;
			}
		}

		store = node;
		displayNameProvider = (IProcessorController)node;

		progressModel = progressModelFactory.GetContainer();
		progressModel.SetIsActive(true);
		progressModel.SetIsLocked(true);
		progressModel.AddClosedHandler(OnProgressClosed);
		progressModel.AddMovedHandler(OnConnectionError);

		connectionAction = displayNameProvider.CreateConnectionAction();
		// Cleared before subscribing so that an error from an earlier run cannot block
		// OnProgressClosed in this one.
		connectionException = null;
		progressModel.Subscribe(GetMetadataAsync);
	}

	private void OnConnectionError(Exception exception)
	{
		connectionException = exception;
	}

	private void OnConnectionProgress(string text, bool arg)
	{
		progress.Write(text, arg);
	}

	private void OnProgressClosed()
	{
		progressModel.RemoveClosedHandler(OnProgressClosed);
		progressModel.RemoveMovedHandler(OnConnectionError);

		// After a recorded error the node is not expanded and nothing is added to the workarea.
		if (connectionException == null)
		{
			displayNameProvider.Dispose(connectionAction);

			store.IsExpanded = true;

			workareaModel.AddNode(new ItemKindPair[] { new ItemKindPair(store, ItemKind.Details), new ItemKindPair(store, ItemKind.Summary) });
		}
	}

	private void GetMetadataAsync(IOutputSink progress)
	{
		this.connectionAction.AddProgress(OnConnectionProgress);
		this.progress = progress;

		try
		{
			var watch = System.Diagnostics.Stopwatch.StartNew();

			progress.Write(string.Format("建 立 连 接 '{0}'...", store.Title), false);
			connectionAction.Connect();

			// Loading follows only when the sink's GetIsEnabled reports false after connecting.
			if (progress.GetIsEnabled() == false)
			{
				progress.Write("检 索 元 数 据 ...", false);
				connectionAction.Load();

				if (progress.GetIsEnabled() == false)
				{
					watch.Stop();

					// Pads the run to at least 550 ms. For example, if connecting and loading took
					// 200 ms, it sleeps for 350 ms.
					if (watch.ElapsedMilliseconds < 550)
						System.Threading.Thread.Sleep((int)(550 - watch.ElapsedMilliseconds));
				}
			}
		}
		finally
		{
			// If GetIsEnabled is true at the end, the closed handler is removed, so
			// OnProgressClosed is not called for this run.
			if (progress.GetIsEnabled() == true)
				this.progressModel.RemoveClosedHandler(OnProgressClosed);

			this.progress = null;
			this.connectionAction.RemoveProgress(OnConnectionProgress);
		}
	}

	#endregion
}
