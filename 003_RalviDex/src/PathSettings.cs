/// <summary>
/// A named entity holding two recent-item lists, one for database paths and one for archive files,
/// each of which saves and loads itself after the NamedEntity base fields.
/// </summary>
[ClassId(1)]
public class PathSettings : NamedEntity
{
  private readonly RecentList dbPaths;
  private readonly RecentList archiveFiles;

  public PathSettings()
  {
    // Both lists are created once and never replaced; LoadFrom fills these same instances.
    this.dbPaths = new RecentList("DbPaths");
    this.archiveFiles = new RecentList("ArchiveFiles");
  }

  /// <summary>
  /// Base fields first, then the lists, in the same order LoadFrom uses.
  /// </summary>
  public override void SaveTo(ISettingsWriter writer)
  {
    base.SaveTo(writer);
    this.DbPaths.SaveTo(writer);
    this.ArchiveFiles.SaveTo(writer);
  }

  public override void LoadFrom(ISettingsStore store, int version)
  {
    base.LoadFrom(store, version);
    this.DbPaths.LoadFrom(store, version);
    this.ArchiveFiles.LoadFrom(store, version);
  }

  public RecentList DbPaths
  {
    get
    {
      return this.dbPaths;
    }
  }

  public RecentList ArchiveFiles
  {
    get
    {
      return this.archiveFiles;
    }
  }
}
