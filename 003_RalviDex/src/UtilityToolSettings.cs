/*
 * Holds settings for external tools: the dump, restore and top utility paths, a refresh interval,
 * recent dump folders and archive files, and a collection of StoragePaths entries. SaveTo writes
 * these and LoadFrom reads them back, with the nested lists and the collection saving and loading
 * themselves. On load the utility paths fall back to empty text rather than to their current
 * values, and an empty dump folder list is given a starting entry.
 */
using System;

internal class UtilityToolSettings : IEntityWriter
{
	private readonly RecentList dumpFolders;
	private readonly RecentList archiveFilePaths;
	private readonly ItemCollection<StoragePaths> storagePathItems;

	public UtilityToolSettings()
	{
		this.dumpFolders = new RecentList("DumpFolders");
		this.DumpUtilityPath = string.Empty;
		this.RestoreUtilityPath = string.Empty;
		this.TopUtilityPath = string.Empty;
		this.storagePathItems = new ItemCollection<StoragePaths>();
		this.archiveFilePaths = new RecentList("ArchiveFiles");
		// This default of 1 is kept by LoadFrom when the store has no RefreshInterval key.
		this.RefreshInterval = 1;
		this.TopUtilityPath = string.Empty;
	}

	public RecentList DumpFolders
	{
		get { return this.dumpFolders; }
	}

	public RecentList ArchiveFilePaths
	{
		get { return this.archiveFilePaths; }
	}

	public ItemCollection<StoragePaths> StoragePathItems
	{
		get { return this.storagePathItems; }
	}

	public string DumpUtilityPath { get; set; }

	public string RestoreUtilityPath { get; set; }

	public int RefreshInterval { get; set; }

	public string TopUtilityPath { get; set; }

	public void SaveTo(ISettingsWriter persister)
	{
		persister.Write("PathToDumpUtility", this.DumpUtilityPath, true, false);
		persister.Write("PathToRestoreUtility", this.RestoreUtilityPath, true, false);
		this.DumpFolders.SaveTo(persister);
		this.StoragePathItems.SaveTo(persister);
		this.ArchiveFilePaths.SaveTo(persister);
		persister.Write("RefreshInterval", this.RefreshInterval, false);
		persister.Write("PathToTopUtility", this.TopUtilityPath, true, false);
	}

	public void LoadFrom(ISettingsStore persister, int dataVersion)
	{
		// A missing key yields an empty path, whatever the instance held before loading.
		this.DumpUtilityPath = persister.Read("PathToDumpUtility", string.Empty, false);
		this.RestoreUtilityPath = persister.Read("PathToRestoreUtility", string.Empty, false);
		this.DumpFolders.LoadFrom(persister, dataVersion);

		// When no dump folder was loaded, the user's application data folder is added so the list
		// has a starting entry.
		if (this.DumpFolders.Count() == 0)
		{
			this.DumpFolders.AddRecent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
		}

		this.StoragePathItems.LoadFrom(persister, dataVersion);
		this.ArchiveFilePaths.LoadFrom(persister, dataVersion);
		this.RefreshInterval = persister.Read("RefreshInterval", this.RefreshInterval);
		this.TopUtilityPath = persister.Read("PathToTopUtility", string.Empty, false);
	}
}
