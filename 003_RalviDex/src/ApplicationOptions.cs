/*
 * Holds the application's persisted settings: stored server connection records, recent hosts and
 * windows, and nested option objects for the shell, table editor, initial folders, dump/restore,
 * operation monitor and query features. The constructor creates every nested object up front so
 * that LoadFrom can fill them in place. SaveTo and LoadFrom must use the same section keys. After
 * loading, OnLoaded lets the shell options set their default paths.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The version is passed to LoadFrom. Data written before version 2 has no InitialFolders
/// section.
/// </summary>
[ClassId(5)]
internal class ApplicationOptions : OptionsBase
{
	private ShellOptions shellOptions;

	private ViewSettings tableEditorOptions;

	private InitialFolderOptions initialFolders;

	private UtilityToolSettings mongoDumpRestoreOptions;

	private readonly PollOptions operationMonitorOptions;

	private readonly LinqQueryOptions linqQueryOptions;

	/// <summary>
	/// This live list is handed out by GetServers, and ConnectionTreeManager clears and refills it
	/// through that reference when saving.
	/// </summary>
	private readonly List<ConnectionSettings3> servers;

	/// <summary>
	/// Kept newest first, because AddRecentHost inserts at index 0.
	/// </summary>
	private readonly List<string> recentHosts;

	private readonly List<ShortcutItem> recentWindows;

	/// <summary>
	/// The nested objects are created here because LoadFrom reads into existing instances. A
	/// section absent from the data, such as InitialFolders before version 2, keeps these defaults.
	/// </summary>
	public ApplicationOptions() : base(new ClusterViewSettings(), new DefaultEditorSettings())
	{
		servers = new List<ConnectionSettings3>();
		SetShellOptions(new ShellOptions());
		SetTableEditorOptions(new ViewSettings());
		SetInitialFolders(new InitialFolderOptions());
		SetMongoDumpRestoreOptions(new UtilityToolSettings());
		recentHosts = new List<string>();
		recentWindows = new List<ShortcutItem>();
		operationMonitorOptions = new PollOptions();
		linqQueryOptions = new LinqQueryOptions();
	}

	public override void OnLoaded()
	{
		// Base loading completes before the shell options derive their default paths.
		base.OnLoaded();
		GetShellOptions().LoadDefaultPaths();
	}

	public void AddRecentHost(string host)
	{
		// Empty strings and hosts already in the list are ignored, and a new host goes to the
		// front. For example, ["a","b"] plus "c" gives ["c","a","b"], while adding "a" again
		// leaves the list unchanged.
		if (!(host == string.Empty) && recentHosts.IndexOf(host) == -1)
		{
			recentHosts.Insert(0, host);
		}
	}

	public ICollection<ConnectionSettings3> GetServers()
	{
		return this.servers;
	}

	public void SetServers(ICollection<ConnectionSettings3> value)
	{
		// The value must not be this same list. Clear runs first, so AddRange would then copy
		// nothing and leave it empty.
		servers.Clear();
		servers.AddRange(value);
	}

	public ShellOptions GetShellOptions()
	{
		return shellOptions;
	}

	private void SetShellOptions(ShellOptions value)
	{
		shellOptions = value;
	}

	public ViewSettings GetTableEditorOptions()
	{
		return tableEditorOptions;
	}

	private void SetTableEditorOptions(ViewSettings value)
	{
		tableEditorOptions = value;
	}

	public InitialFolderOptions GetInitialFolders()
	{
		return initialFolders;
	}

	private void SetInitialFolders(InitialFolderOptions value)
	{
		initialFolders = value;
	}

	public UtilityToolSettings GetMongoDumpRestoreOptions()
	{
		return mongoDumpRestoreOptions;
	}

	private void SetMongoDumpRestoreOptions(UtilityToolSettings value)
	{
		mongoDumpRestoreOptions = value;
	}

	/// <summary>
	/// The cast assumes the base's explorer options are the ClusterViewSettings passed by the
	/// constructor, and it throws otherwise.
	/// </summary>
	public ClusterViewSettings GetAppSettings()
	{
		return (ClusterViewSettings)this.GetDbExplorerOptions();
	}

	public IList<string> GetRecentHosts()
	{
		return this.recentHosts;
	}

	public void SetRecentHosts(IList<string> value)
	{
		// The contents are replaced by a copy, so passing the list returned by GetRecentHosts
		// would empty it.
		recentHosts.Clear();
		recentHosts.AddRange(value);
	}

	public List<ShortcutItem> GetRecentWindows()
	{
		return this.recentWindows;
	}

	public PollOptions GetOperationMonitorOptions()
	{
		return operationMonitorOptions;
	}

	public LinqQueryOptions GetLinqQueryOptions()
	{
		return linqQueryOptions;
	}

	/// <summary>
	/// Writes sections under named keys. LoadFrom must read the same names; renaming a key loses
	/// that section from existing files.
	/// </summary>
	public override void SaveTo(ISettingsWriter writer)
	{
		base.SaveTo(writer);
		writer.WriteList("servers", servers);
		writer.WriteObject("TableEditorOptions", GetTableEditorOptions());
		writer.WriteObject("InitialFolders", GetInitialFolders());
		writer.WriteObject("ShellOptions", GetShellOptions());
		writer.WriteObject("MongoDumpRestoreOptions", GetMongoDumpRestoreOptions());
		writer.WriteStrings("RecentHosts", recentHosts);
		writer.WriteList("RecentWindows", recentWindows);
		writer.WriteObject("OperationMonitorOptions", GetOperationMonitorOptions());
		writer.WriteObject("LinqQueryOptions", GetLinqQueryOptions());
	}

	public override void LoadFrom(ISettingsStore reader, int version)
	{
		base.LoadFrom(reader, version);
		reader.ReadList(servers, "servers");
		reader.ReadObject(GetTableEditorOptions(), "TableEditorOptions", false);
		// Data older than version 2 has no such section, so the constructor's default
		// InitialFolderOptions is kept.
		if (version >= 2)
		{
			reader.ReadObject(GetInitialFolders(), "InitialFolders", false);
		}
		reader.ReadObject(GetShellOptions(), "ShellOptions", false);
		reader.ReadObject(GetMongoDumpRestoreOptions(), "MongoDumpRestoreOptions", false);
		reader.ReadStrings(recentHosts, "RecentHosts");
		// An empty or absent list is seeded with "localhost", so the list is never empty after
		// loading.
		if (recentHosts.Count == 0)
		{
			recentHosts.Add("localhost");
		}
		reader.ReadList(recentWindows, "RecentWindows");
		reader.ReadObject(GetOperationMonitorOptions(), "OperationMonitorOptions", false);
		reader.ReadObject(GetLinqQueryOptions(), "LinqQueryOptions", false);
	}
}
