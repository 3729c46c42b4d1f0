/*
 * Loads what appears under a server node: database names, the server version and cluster flags,
 * and optionally replica set members and shards. LoadAll runs these steps in order and reports
 * each one to any progress handlers. Results stay in lists that callers read through the getters
 * after loading. LoadServerStatus replaces the ClusterInfo object, so it must run before
 * LoadReplicaSets or the replica set name and config version would be discarded.
 */
using System;
using System.Collections.Generic;
using MongoDB.Driver;

internal class ServerChildrenProvider : IEventNotifier
{
	internal ServerChildrenProvider(ServerProperties properties, IServerSession session, bool loadShards, bool loadReplicaSets)
	{
		serverProperties = properties;
		this.session = session;
		this.loadShards = loadShards;
		this.loadReplicaSets = loadReplicaSets;
		databases = new List<ConnectionProperties>();
		replicaMembers = new List<ReplicaMember>();
		shards = new List<IndexInfo>();
		clusterInfo = new ClusterInfo();
	}

	public void LoadAll()
	{
		ReportProgress("Retrieving databases...", false);
		LoadDatabases();
		ReportProgress("Retrieving server status...", false);
		LoadServerStatus();
		if (loadReplicaSets)
		{
			ReportProgress("Retrieving replica sets...", false);
			LoadReplicaSets();
		}
		// Shards are read only through a mongos router, even when shard loading was requested.
		if (loadShards && serverProperties.Settings.ClusterType == ConnectionKind.Mongos)
		{
			ReportProgress("Retrieving shards...", false);
			LoadShards();
		}
	}

	internal void LoadDatabases()
	{
		databases.Clear();
		try
		{
			bool hasConfiguredNames;
			IList<string> list;
			// When configured names exist, they replace the server's own database listing.
			if (hasConfiguredNames = (serverProperties.Tags.Count != 0))
			{
				list = serverProperties.Tags;
			}
			else
			{
				list = session.GetDatabaseNames();
			}
			bool hasExternal = false;
			foreach (string text in list)
			{
				databases.Add(new ConnectionProperties(text));
				if (TextHelpers.IsExternalMarker(text))
				{
					hasExternal = true;
				}
			}
			// "$external" is appended only to a server listing that has no entry accepted by the
			// marker check. A configured list is kept exactly as given.
			if (!hasConfiguredNames && !hasExternal)
			{
				databases.Add(new ConnectionProperties("$external"));
			}
		}
		catch (Exception ex)
		{
			// Authorization failures on a connection with credentials are rethrown with advice
			// text. Other errors propagate unchanged.
			if (serverProperties.Settings.AuthMechanism != AuthMechanism.None && MongoErrorClassifier.IsAuthorizationError(ex))
			{
				throw new NonAdminAccessException(ex);
			}
			throw;
		}
	}

	private void LoadServerStatus()
	{
		clusterInfo = new ClusterInfo();
		clusterInfo.SetVersion(new ServerVersion(session.GetServerVersion().Major, session.GetServerVersion().Minor, session.GetServerVersion().Build, session.GetServerVersion().Revision, session.GetVersionTag()));
		clusterInfo.SetIsSharded(serverProperties.Settings.ClusterType == ConnectionKind.Mongos);
	}

	/// <summary>
	/// The list is cleared first. A query failure with the classified code, a mongos error or an
	/// unauthorized error leaves it empty instead of failing the load, and anything else is
	/// rethrown.
	/// </summary>
	private void LoadShards()
	{
		shards.Clear();
		UserLister lister = new UserLister(session);
		try
		{
			shards.AddRange(lister.ListShards());
		}
		catch (MongoQueryException ex)
		{
			if (!MongoErrorClassifier.IsQueryFailureCode(ex))
			{
				throw;
			}
		}
		catch (MongoCommandException ex2)
		{
			if (!MongoErrorClassifier.IsMongosError(ex2) && !MongoErrorClassifier.IsUnauthorized(ex2))
			{
				throw;
			}
		}
	}

	private void LoadReplicaSets()
	{
		replicaMembers.Clear();
		ReplSetStatusReader reader = new ReplSetStatusReader(session);
		try
		{
			replicaMembers.AddRange(reader.GetMembers());
			clusterInfo.SetConfigVersion(reader.Version());
			clusterInfo.SetReplicaSetName(reader.ReplicaSetName());
			// A replica set connection without a configured set name takes the name the server
			// reports, which changes the shared connection settings.
			if (serverProperties.Settings.ClusterType == ConnectionKind.ReplSet && serverProperties.Settings.ReplicaSetName == string.Empty)
			{
				serverProperties.Settings.ReplicaSetName = reader.ReplicaSetName();
			}
		}
		catch (MongoQueryException ex)
		{
			if (!MongoErrorClassifier.IsQueryFailureCode(ex))
			{
				throw;
			}
		}
		catch (MongoCommandException ex2)
		{
			// A server that is not configured as a replica set, a mongos, or a user without rights
			// is tolerated rather than failing the whole load.
			if (!MongoErrorClassifier.IsReplSetNotConfigured(ex2) && !MongoErrorClassifier.IsMongosError(ex2) && !MongoErrorClassifier.IsUnauthorized(ex2))
			{
				throw;
			}
		}
	}

	private void ReportProgress(string message, bool isFinal)
	{
		if (progressHandler != null)
		{
			progressHandler(message, isFinal);
		}
	}

	internal List<ConnectionProperties> GetDatabases()
	{
		return databases;
	}

	internal List<ReplicaMember> GetReplicaSets()
	{
		return replicaMembers;
	}

	internal List<IndexInfo> GetShards()
	{
		return shards;
	}

	internal ClusterInfo GetServerStatus()
	{
		return clusterInfo;
	}

	/// <summary>
	/// Handlers are added without a lock. The combined delegate is swapped in with CompareExchange,
	/// and the loop retries if another thread changed the field in between, so concurrent adds are
	/// not lost.
	/// </summary>
	public void AddProgressHandler(LoadProgressHandler2 handler)
	{
		LoadProgressHandler2 current = progressHandler;
		LoadProgressHandler2 previous;
		do
		{
			previous = current;
			LoadProgressHandler2 value = (LoadProgressHandler2)Delegate.Combine(previous, handler);
			current = global::System.Threading.Interlocked.CompareExchange<LoadProgressHandler2>(ref progressHandler, value, previous);
		}
		while (current != (object)previous);
	}

	/// <summary>
	/// Uses the same retry loop as AddProgressHandler, with Delegate.Remove. Removing a handler
	/// that is not present leaves the invocation list unchanged.
	/// </summary>
	public void RemoveProgressHandler(LoadProgressHandler2 handler)
	{
		LoadProgressHandler2 current = progressHandler;
		LoadProgressHandler2 previous;
		do
		{
			previous = current;
			LoadProgressHandler2 value = (LoadProgressHandler2)Delegate.Remove(previous, handler);
			current = global::System.Threading.Interlocked.CompareExchange<LoadProgressHandler2>(ref progressHandler, value, previous);
		}
		while (current != (object)previous);
	}

	private LoadProgressHandler2 progressHandler;

	private readonly ServerProperties serverProperties;

	private readonly IServerSession session;

	private readonly bool loadShards;

	private readonly bool loadReplicaSets;

	private readonly List<ConnectionProperties> databases;

	private readonly List<ReplicaMember> replicaMembers;

	private readonly List<IndexInfo> shards;

	private ClusterInfo clusterInfo;
}
