/*
 * Holds settings for external dump, restore and top utilities: their paths, recent dump folders,
 * recent archive files, a named collection of PathSettings and a refresh interval. SaveTo and
 * LoadFrom cover the same keys, and the nested lists and the collection save and load themselves.
 * After loading, the user's application data folder is added to the dump folders when the loaded
 * list is empty.
 */
using System;

public class UtilitySettings : IEntityWriter
{
  private readonly RecentList dumpFolders;
  private readonly RecentList archiveFiles;
  private readonly NamedItemCollection<PathSettings> paths;
  private string pathToDumpUtility;
  private string pathToRestoreUtility;
  private int refreshInterval;
  private string pathToTopUtility;

  public UtilitySettings()
  {
    this.dumpFolders = new RecentList("DumpFolders");
    this.PathToDumpUtility = string.Empty;
    this.PathToRestoreUtility = string.Empty;
    this.PathToTopUtility = string.Empty;
    this.paths = new NamedItemCollection<PathSettings>();
    this.archiveFiles = new RecentList("ArchiveFiles");
    // The refresh interval defaults to 1, and LoadFrom keeps this value when the store has no
    // RefreshInterval key.
    this.RefreshInterval = 1;
    this.PathToTopUtility = string.Empty;
  }

  public void SaveTo(ISettingsWriter writer)
  {
    // The utility paths are written only when they are non-empty, which is why LoadFrom reads them
    // with an empty-string default; an empty path is stored as a missing key and comes back empty.
    writer.WriteStringIfNotEmpty("PathToDumpUtility", this.PathToDumpUtility, true, false);
    writer.WriteStringIfNotEmpty("PathToRestoreUtility", this.PathToRestoreUtility, true, false);
    this.DumpFolders.SaveTo(writer);
    this.Paths.SaveTo(writer);
    this.ArchiveFiles.SaveTo(writer);
    writer.WriteInt("RefreshInterval", this.RefreshInterval, false);
    writer.WriteStringIfNotEmpty("PathToTopUtility", this.PathToTopUtility, true, false);
  }

  public void LoadFrom(ISettingsStore store, int version)
  {
    // Paths fall back to empty rather than to their current values, so loading clears any path
    // that the store does not contain.
    this.PathToDumpUtility = store.ReadStringOrDefault("PathToDumpUtility", string.Empty, false);
    this.PathToRestoreUtility = store.ReadStringOrDefault("PathToRestoreUtility", string.Empty, false);
    this.DumpFolders.LoadFrom(store, version);
    // When the store holds no dump folders, the ApplicationData folder is added as a recent entry
    // so the list does not start out empty.
    if (this.DumpFolders.GetCount() == 0)
      this.DumpFolders.AddRecent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
    this.Paths.LoadFrom(store, version);
    this.ArchiveFiles.LoadFrom(store, version);
    this.RefreshInterval = store.ReadInt32("RefreshInterval", this.RefreshInterval);
    this.PathToTopUtility = store.ReadStringOrDefault("PathToTopUtility", string.Empty, false);
  }

  public RecentList DumpFolders
  {
    get
    {
      return this.dumpFolders;
    }
  }

  public RecentList ArchiveFiles
  {
    get
    {
      return this.archiveFiles;
    }
  }

  public NamedItemCollection<PathSettings> Paths
  {
    get
    {
      return this.paths;
    }
  }

  public string PathToDumpUtility
  {
    get
    {
      return this.pathToDumpUtility;
    }
    set
    {
      this.pathToDumpUtility = value;
    }
  }

  public string PathToRestoreUtility
  {
    get
    {
      return this.pathToRestoreUtility;
    }
    set
    {
      this.pathToRestoreUtility = value;
    }
  }

  public int RefreshInterval
  {
    get
    {
      return this.refreshInterval;
    }
    set
    {
      this.refreshInterval = value;
    }
  }

  public string PathToTopUtility
  {
    get
    {
      return this.pathToTopUtility;
    }
    set
    {
      this.pathToTopUtility = value;
    }
  }
}
