/// <summary>
/// Holds a profile's settings: three path strings, a session count, two recent lists and an item
/// collection. SaveTo writes the paths and the count under lookup keys, and each child store writes
/// its own entries. LoadFrom reads those same keys back after the child stores load. After loading,
/// an empty recent list gets the application data folder, and any path still empty can be pointed
/// at a directory under the process base directory.
/// </summary>
[Priority(2)]
internal sealed class ProfileSettings2 : IEntityWriter {
    private readonly RecentList primaryStore;

    private readonly RecentList secondaryStore;

    private readonly ItemCollection4<CompositeWriter> items;

    private string primaryPath;

    private string secondaryPath;

    private int sessionCount;

    private string tertiaryPath;

    /// <summary>
    /// Every path starts as an empty string, the value that LoadFrom's fallback checks treat as
    /// unset.
    /// </summary>
    public ProfileSettings2() {
        primaryStore = new RecentList(StringLookup.GetString(-1399710937));
        SetPrimaryPath(string.Empty);
        SetSecondaryPath(string.Empty);
        SetTertiaryPath(string.Empty);
        items = new ItemCollection4<CompositeWriter>();
        secondaryStore = new RecentList(StringLookup.GetString(-1399711019));
        // Initial session count. LoadFrom keeps the current value when the stored key is
        // absent.
        SetSessionCount(1);
        SetTertiaryPath(string.Empty);
    }

    /// <summary>
    /// Paths are written as strings with the flags true and false, and the count as an int with
    /// false; the two recent lists and the item collection write through the same writer.
    /// </summary>
    public void SaveTo(ISettingsWriter setter) {
        setter.SetStringFlags(StringLookup.GetString(-1399710927), GetPrimaryPath(), true, false);
        setter.SetStringFlags(StringLookup.GetString(-1399710903), GetSecondaryPath(), true, false);
        GetPrimaryStore().SaveTo(setter);
        GetItems().SaveTo(setter);
        GetSecondaryStore().SaveTo(setter);
        setter.SetIntFlag(StringLookup.GetString(-1399710868), GetSessionCount(), false);
        setter.SetStringFlags(StringLookup.GetString(-1399710854), GetTertiaryPath(), true, false);
    }

    public void LoadFrom(ISettingsStore reader, int version) {
        GetPrimaryStore().LoadFrom(reader, version);
        // An empty primary list is seeded with the user's application data folder, so a first run
        // starts with one entry.
        if (GetPrimaryStore().Count() == 0) {
            GetPrimaryStore().AddRecent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
        }
        GetItems().LoadFrom(reader, version);
        GetSecondaryStore().LoadFrom(reader, version);
        SetSessionCount(reader.GetInt(StringLookup.GetString(-1399710868), GetSessionCount()));
        // Missing path keys load as empty strings, which the checks below treat as unset.
        SetPrimaryPath(reader.GetString(StringLookup.GetString(-1399710927), string.Empty, false));
        SetSecondaryPath(reader.GetString(StringLookup.GetString(-1399710903), string.Empty, false));
        SetTertiaryPath(reader.GetString(StringLookup.GetString(-1399710854), string.Empty, false));
        // Each path that is still empty becomes this directory, not the file, when its own marker
        // file exists here. For example, an empty primary path with that file present ends up
        // equal to toolsDirectory, while a stored non-empty path is kept.
        string toolsDirectory = System.IO.Path.Combine(ProcessHelper.GetBaseDirectory(), StringLookup.GetString(-1399711599));
        string primaryFile = System.IO.Path.Combine(toolsDirectory, StringLookup.GetString(-1399711572));
        if (GetPrimaryPath() == string.Empty && System.IO.File.Exists(primaryFile)) {
            SetPrimaryPath(toolsDirectory);
        }
        string secondaryFile = System.IO.Path.Combine(toolsDirectory, StringLookup.GetString(-1399711560));
        if (GetSecondaryPath() == string.Empty && System.IO.File.Exists(secondaryFile)) {
            SetSecondaryPath(toolsDirectory);
        }
        string tertiaryFile = System.IO.Path.Combine(toolsDirectory, StringLookup.GetString(-1399711529));
        if (GetTertiaryPath() == string.Empty && System.IO.File.Exists(tertiaryFile)) {
            SetTertiaryPath(toolsDirectory);
        }
    }

    /// <summary>
    /// Forwards both keys unchanged to the item collection's RenameKey.
    /// </summary>
    internal void AddEntry(string oldKey, string newKey) {
        GetItems().RenameKey(oldKey, newKey);
    }

    public RecentList GetPrimaryStore() {
        return primaryStore;
    }

    public RecentList GetSecondaryStore() {
        return secondaryStore;
    }

    public ItemCollection4<CompositeWriter> GetItems() {
        return items;
    }

    public string GetPrimaryPath() {
        return primaryPath;
    }

    public void SetPrimaryPath(string value) {
        primaryPath = value;
    }

    public string GetSecondaryPath() {
        return secondaryPath;
    }

    public void SetSecondaryPath(string value) {
        secondaryPath = value;
    }

    public int GetSessionCount() {
        return sessionCount;
    }

    public void SetSessionCount(int value) {
        sessionCount = value;
    }

    public string GetTertiaryPath() {
        return tertiaryPath;
    }

    public void SetTertiaryPath(string value) {
        tertiaryPath = value;
    }
}
