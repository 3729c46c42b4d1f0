/*
 * Connects to one database, loads its object lists and forwards every progress message from the
 * session and the loader to the handlers added on this task. Connect must come before Refresh,
 * because Refresh uses the engine that Connect obtains. The list getters read from the loader that
 * Refresh creates, so they need a Refresh first. Each Refresh builds a new loader, so after it the
 * getters return the newest lists. Disconnect detaches the session handler before it closes the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Threading;

internal class DatabaseLoadTask : IMessageRouter
{
	private LoadProgressHandler progressHandler;
	private readonly ConnectionSettings connectionSettings;
	private readonly string databaseName;
	private readonly bool sortResults;
	private IDatabaseEngine databaseEngine;
	private IServerSession session;
	private DatabaseObjectLoader loader;
	internal DatabaseLoadTask(ConnectionSettings connectionSettings, string databaseName, bool sortResults)
	{
		this.connectionSettings = connectionSettings;
		this.databaseName = databaseName;
		this.sortResults = sortResults;
	}
	void IMessageRouter.Connect()
	{
		this.session = new ServerInstance();
		ConnectionStringApplier.Apply(this.connectionSettings, this.session);
		// An empty authentication database falls back to the database being loaded.
		if (this.session.GetAuthenticationDatabase() == string.Empty)
		{
			this.session.SetAuthenticationDatabase(this.databaseName);
		}
		// The handler is attached before Connect so that messages raised while connecting are
		// forwarded.
		this.session.AddProgressHandler(new ConnectProgressHandler(this.OnProgress));
		this.session.Connect();
        this.databaseEngine = this.session.GetDatabase(this.databaseName);
	}
	void IMessageRouter.Refresh()
	{
        this.loader = new DatabaseObjectLoader(this.databaseEngine, this.sortResults);
        this.loader.AddProgressHandler(new LoadProgressHandler2(this.OnProgress));
		try
		{
            this.loader.LoadAll();
		}
		finally
		{
            // A new delegate over the same method compares equal to the one added, so
            // Delegate.Remove finds it; the finally block detaches it even when LoadAll throws.
            this.loader.RemoveProgressHandler(new LoadProgressHandler2(this.OnProgress));
		}
	}
	void IMessageRouter.Disconnect()
	{
        this.session.RemoveProgressHandler(new ConnectProgressHandler(this.OnProgress));
        this.session.Disconnect();
	}
	private void OnProgress(string message, bool isFinal)
	{
		// Copying the field first means a handler removed on another thread between the check and
		// the call cannot make the invocation hit null.
		LoadProgressHandler @delegate = this.progressHandler;
		if (@delegate != null)
		{
			@delegate(message, isFinal);
		}
	}
	/// <summary>
	/// Lock-free add: combines the handler with the current delegate and publishes the result with
	/// CompareExchange, retrying if another thread changed the field in between.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void AddProgressHandler(LoadProgressHandler handler)
	{
		LoadProgressHandler @delegate = this.progressHandler;
		LoadProgressHandler delegate2;
		do
		{
			delegate2 = @delegate;
			LoadProgressHandler value2 = (LoadProgressHandler)Delegate.Combine(delegate2, handler);
			@delegate = Interlocked.CompareExchange<LoadProgressHandler>(ref this.progressHandler, value2, delegate2);
		}
		while (@delegate != delegate2);
	}
	/// <summary>
	/// Same retry loop as AddProgressHandler but with Delegate.Remove; removing a handler that was
	/// never added leaves the delegate as it was.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveProgressHandler(LoadProgressHandler handler)
	{
		LoadProgressHandler @delegate = this.progressHandler;
		LoadProgressHandler delegate2;
		do
		{
			delegate2 = @delegate;
			LoadProgressHandler value2 = (LoadProgressHandler)Delegate.Remove(delegate2, handler);
			@delegate = Interlocked.CompareExchange<LoadProgressHandler>(ref this.progressHandler, value2, delegate2);
		}
		while (@delegate != delegate2);
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal IServerSession GetSession()
	{
		return this.session;
	}
	[System.Runtime.CompilerServices.SpecialName]
    internal IDatabaseEngine GetEngine()
	{
		return this.databaseEngine;
	}
	[System.Runtime.CompilerServices.SpecialName]
    internal List<CollectionInfo> GetCollections()
	{
		return this.loader.GetCollections();
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<GridFsBucketInfo> GetGridFsBuckets()
	{
		return this.loader.GetGridFsBuckets();
	}
	[System.Runtime.CompilerServices.SpecialName]
    internal List<UserDefinition> GetUsers()
	{
		return this.loader.GetUsers();
	}
	[System.Runtime.CompilerServices.SpecialName]
    internal List<DatabaseRef> GetRoles()
	{
		return this.loader.GetRoles();
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<ServerFunction> GetFunctions()
	{
		return this.loader.GetFunctions();
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<ViewProperties> GetViews()
	{
		return this.loader.GetViews();
	}
}
