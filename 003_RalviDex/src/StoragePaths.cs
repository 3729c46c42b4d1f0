/// <summary>
/// Pairs two recent lists, one for database paths and one for archive files, with the fields of a
/// named entity. Saving and loading both handle the base fields first, then DbPaths, then
/// ArchiveFiles, in matching order.
/// </summary>
[ClassId(1)]
internal class StoragePaths : NamedEntity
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

	public override void SaveTo(ISettingsWriter persister)
	{
		base.SaveTo(persister);
		this.DbPaths.SaveTo(persister);
		this.ArchiveFiles.SaveTo(persister);
	}

	public override void LoadFrom(ISettingsStore persister, int dataVersion)
	{
		base.LoadFrom(persister, dataVersion);
		this.DbPaths.LoadFrom(persister, dataVersion);
		this.ArchiveFiles.LoadFrom(persister, dataVersion);
	}
}
