/// <summary>
/// Named group of recent database paths and archive files, stored under the keys "DbPaths" and
/// "ArchiveFiles".
/// </summary>
[ClassId(1)]
internal class StoragePaths : NamedItem
{
	private readonly RecentList dbPaths;
	private readonly RecentList archiveFiles;

	public StoragePaths()
	{
		this.dbPaths = new RecentList("DbPaths");
		this.archiveFiles = new RecentList("ArchiveFiles");
	}

	public RecentList DbPaths
	{
		get { return this.dbPaths; }
	}

	public RecentList ArchiveFiles
	{
		get { return this.archiveFiles; }
	}

	public override void WriteOptions(ISettingsWriter persister)
	{
		// The base writes the item's own fields first; reads follow the same order.
		base.WriteOptions(persister);
		this.DbPaths.SaveTo(persister);
		this.ArchiveFiles.SaveTo(persister);
	}

	public override void ReadOptions(ISettingsStore persister, int dataVersion)
	{
		base.ReadOptions(persister, dataVersion);
		this.DbPaths.LoadFrom(persister, dataVersion);
		this.ArchiveFiles.LoadFrom(persister, dataVersion);
	}
}
