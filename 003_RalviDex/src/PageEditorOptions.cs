public class EditorSettings : IEntityWriter {
    public EditorSettings() {
        EditorHeight = 0;
    }

    public virtual void SaveTo(ISettingsWriter optionWriter) {
        optionWriter.WriteInt("EditorHeight", EditorHeight, false);
    }

    public virtual void LoadFrom(ISettingsStore optionsReader, int classVersion) {
        EditorHeight = optionsReader.ReadInt32("EditorHeight", EditorHeight);
    }

    public int EditorHeight { get; set; }
}

public class DefaultEditorSettings : EditorSettings, IItemVisitor {
    public DefaultEditorSettings() {
    }

    // Stored with the application options through the IOptionsWriter side, same key.
    void IItemVisitor.SaveSettings(IOptionsWriter writer) {
        writer.WriteInt("EditorHeight", EditorHeight, false);
    }

    void IItemVisitor.LoadSettings(IOptionsReader reader, int version) {
        EditorHeight = reader.ReadInt("EditorHeight", EditorHeight);
    }
}
