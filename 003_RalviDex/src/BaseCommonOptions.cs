/*
 * Holds tree-display options and stores them as named boolean entries through a settings reader
 * and writer. The derived cluster settings call the base LoadFrom and SaveTo first and then handle
 * their own three flags, so both levels share one store. Constructor defaults last only until
 * LoadFrom, which replaces them with stored values or with its own fallbacks.
 */
using System;

public abstract class TreeViewSettings : IEntityWriter {

    protected TreeViewSettings() {
        HideSystemObjects = false;
        SortOrder = ServerSortOrder.Alphabetical;
    }

    public virtual void LoadFrom(ISettingsStore optionsReader, int classVersion) {
        HideSystemObjects = optionsReader.ReadBoolOrDefault("hidesystemobjects", false);
        bool sortServersAlphabetically = optionsReader.ReadBoolOrDefault("sortServersAlphabetically", false);
        // Convert.ToInt32 maps false to 0 and true to 1, so the stored flag becomes the
        // ServerSortOrder member with that number. A missing key gives member 0.
        SortOrder = (ServerSortOrder)Convert.ToInt32(sortServersAlphabetically);
    }

    public virtual void SaveTo(ISettingsWriter optionWriter) {
        optionWriter.WriteBool("hidesystemobjects", HideSystemObjects);
        // Only the Alphabetical choice is saved as true. Any other sort order is stored as false.
        optionWriter.WriteBool("sortServersAlphabetically", SortOrder == ServerSortOrder.Alphabetical);
    }

    public bool HideSystemObjects { get; set; }
    public ServerSortOrder SortOrder { get; set; }
}

public class ClusterViewSettings : TreeViewSettings {
    public ClusterViewSettings() {
        HideShards = false;
        HideReplicaSets = false;
        ExpandCollectionsOnConnect = true;
    }

    public override void LoadFrom(ISettingsStore optionsReader, int classVersion) {
        base.LoadFrom(optionsReader, classVersion);
        HideShards = optionsReader.ReadBoolOrDefault("hideshards", false);
        HideReplicaSets = optionsReader.ReadBoolOrDefault("hidereplicasets", false);
        // Unlike the other flags here, this one falls back to true when the key is absent, which
        // matches the constructor default.
        ExpandCollectionsOnConnect = optionsReader.ReadBoolOrDefault("ExpandCollectionsOnConnect", true);
    }

    public override void SaveTo(ISettingsWriter optionWriter) {
        base.SaveTo(optionWriter);
        optionWriter.WriteBool("hideshards", HideShards);
        optionWriter.WriteBool("hidereplicasets", HideReplicaSets);
        optionWriter.WriteBool("ExpandCollectionsOnConnect", ExpandCollectionsOnConnect);
    }

    public bool HideShards { get; set; }
    public bool HideReplicaSets { get; set; }
    public bool ExpandCollectionsOnConnect { get; set; }

}
