/*
 * Reads the collections, GridFS buckets, views, users, roles and server functions of one database
 * into lists it owns, can sort each list, and reports a progress message before each read. LoadAll
 * fills the lists, and the getters hand out those same lists rather than copies, so a caller sees
 * anything added later. When the database name passes TextHelpers.IsExternalMarker, only users are
 * loaded and the other lists stay empty. Progress handlers are held in one delegate that is
 * updated without locks.
 */
using System;
using System.Collections.Generic;
using System.Threading;

internal class DatabaseObjectLoader : IEventNotifier
{
	private readonly IDatabaseEngine databaseEngine;
	private readonly bool sortResults;
	private LoadProgressHandler2 progressHandler;
	private readonly List<CollectionInfo> collections;
	private readonly List<GridFsBucketInfo> gridFsBuckets;
	private readonly List<UserDefinition> users;
	private readonly List<DatabaseRef> roles;
	private readonly List<ServerFunction> functions;
	private readonly List<ViewProperties> views;
	internal DatabaseObjectLoader(IDatabaseEngine databaseEngine, bool sortResults)
	{
		this.databaseEngine = databaseEngine;
		this.sortResults = sortResults;
		this.collections = new List<CollectionInfo>();
		this.gridFsBuckets = new List<GridFsBucketInfo>();
		this.users = new List<UserDefinition>();
		this.roles = new List<DatabaseRef>();
		this.functions = new List<ServerFunction>();
		this.views = new List<ViewProperties>();
	}
	public void LoadAll()
	{
        bool flag = TextHelpers.IsExternalMarker(this.databaseEngine.DatabaseName);
		if (!flag)
		{
			// Collections must load before GridFS buckets, because the buckets are derived from
			// the collections list already held.
			this.LoadCollections();
            this.LoadGridFsBuckets();
            this.LoadViews();
		}
        this.LoadUsers();
        if (!flag)
		{
            this.LoadRoles();
            this.LoadFunctions();
		}
	}
	/// <summary>
	/// Queries the server directly through a new CollectionLister and neither reads nor changes the
	/// loaded collections list.
	/// </summary>
	internal CollectionInfo FindCollection(string name)
	{
		CollectionLister lister = new CollectionLister(this.databaseEngine);
		return lister.GetPage(name);
	}
	private void LoadGridFsBuckets()
	{
		this.ReportProgress("Retrieving gridfs buckets...", false);
		GridFsBucketReader reader = new GridFsBucketReader();
        this.gridFsBuckets.AddRange(reader.MapRecords(this.collections));
		// Sorting uses the element type's default comparison, so List.Sort only succeeds if that
		// type is comparable.
		if (this.sortResults)
		{
            this.gridFsBuckets.Sort();
		}
	}
	private void LoadCollections()
	{
		this.ReportProgress("Retrieving collections...", false);
		CollectionLister lister = new CollectionLister(this.databaseEngine);
		this.collections.AddRange(lister.GetPages());
		if (this.sortResults)
		{
			this.collections.Sort();
		}
	}
	private void LoadUsers()
	{
		this.ReportProgress("Retrieving users...", false);
		// Cleared first so that a repeated call replaces the previous users instead of appending
		// to them.
		this.users.Clear();
		UserLister2 lister = new UserLister2(this.databaseEngine);
		// Two kinds of error are swallowed: query failures that
		// MongoErrorClassifier.IsQueryFailureCode accepts, and command errors it classes as
		// unauthorized. After either one the loader goes on to sorting and the later loads. Any
		// other error propagates out of LoadAll.
		try
		{
			this.users.AddRange(lister.GetAll());
		}
		catch (MongoDB.Driver.MongoQueryException queryException)
		{
			if (!MongoErrorClassifier.IsQueryFailureCode(queryException))
			{
				throw;
			}
		}
		catch (MongoDB.Driver.MongoCommandException commandException)
		{
			if (!MongoErrorClassifier.IsUnauthorized(commandException))
			{
				throw;
			}
		}
		if (this.sortResults)
		{
			this.users.Sort();
		}
	}
	private void LoadRoles()
	{
		this.ReportProgress("Retrieving roles...", false);
		this.roles.Clear();
		RoleReader reader = new RoleReader(this.databaseEngine);
		// Errors are filtered exactly as in LoadUsers, so a rejected roles read leaves the loader
		// running with whatever the list holds.
		try
		{
			this.roles.AddRange(reader.GetAll());
		}
		catch (MongoDB.Driver.MongoQueryException queryException)
		{
			if (!MongoErrorClassifier.IsQueryFailureCode(queryException))
			{
				throw;
			}
		}
		catch (MongoDB.Driver.MongoCommandException commandException)
		{
			if (!MongoErrorClassifier.IsUnauthorized(commandException))
			{
				throw;
			}
		}
		if (this.sortResults)
		{
			this.roles.Sort();
		}
	}
	private void LoadFunctions()
	{
		this.ReportProgress("Retrieving functions...", false);
		FunctionReader reader = new FunctionReader(this.databaseEngine);
		// Unlike users and roles, no errors are caught here; FunctionReader.GetAll filters its
		// own.
		this.functions.AddRange(reader.GetAll());
		if (this.sortResults)
		{
			this.functions.Sort();
		}
	}
	private void LoadViews()
	{
		// Views are read only when the engine version passes IsAtLeast3_2_9; otherwise the method
		// returns without a progress message and the views list stays empty.
		if (!this.databaseEngine.Version.IsAtLeast3_2_9())
		{
			return;
		}
		this.ReportProgress("Retrieving views...", false);
		ViewListReader reader = new ViewListReader(this.databaseEngine);
		this.views.AddRange(reader.ListViews());
		if (this.sortResults)
		{
			this.views.Sort();
		}
	}
	private void ReportProgress(string message, bool isFinal)
	{
		// Reads the field into a local so that a concurrent RemoveProgressHandler cannot null it
		// between the check and the call.
		LoadProgressHandler2 @delegate = this.progressHandler;
		if (@delegate != null)
		{
            @delegate(message, isFinal);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<CollectionInfo> GetCollections()
	{
		return this.collections;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<GridFsBucketInfo> GetGridFsBuckets()
	{
		return this.gridFsBuckets;
	}
	[System.Runtime.CompilerServices.SpecialName]
    internal List<UserDefinition> GetUsers()
	{
		return this.users;
	}
	[System.Runtime.CompilerServices.SpecialName]
    internal List<DatabaseRef> GetRoles()
	{
		return this.roles;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<ServerFunction> GetFunctions()
	{
		return this.functions;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal List<ViewProperties> GetViews()
	{
		return this.views;
	}
	/// <summary>
	/// Lock-free subscription: combines the new handler with the current delegate and swaps it in
	/// with CompareExchange, repeating until no other thread has changed the field in the meantime.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void AddProgressHandler(LoadProgressHandler2 handler)
	{
        LoadProgressHandler2 @delegate = this.progressHandler;
		LoadProgressHandler2 delegate2;
		do
		{
			delegate2 = @delegate;
			LoadProgressHandler2 value2 = (LoadProgressHandler2)Delegate.Combine(delegate2, handler);
            @delegate = Interlocked.CompareExchange<LoadProgressHandler2>(ref this.progressHandler, value2, delegate2);
		}
		while (@delegate != delegate2);
	}
	/// <summary>
	/// Mirror of AddProgressHandler, using Delegate.Remove in the same retry loop.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveProgressHandler(LoadProgressHandler2 handler)
	{
        LoadProgressHandler2 @delegate = this.progressHandler;
		LoadProgressHandler2 delegate2;
		do
		{
			delegate2 = @delegate;
			LoadProgressHandler2 value2 = (LoadProgressHandler2)Delegate.Remove(delegate2, handler);
            @delegate = Interlocked.CompareExchange<LoadProgressHandler2>(ref this.progressHandler, value2, delegate2);
		}
		while (@delegate != delegate2);
	}
}
