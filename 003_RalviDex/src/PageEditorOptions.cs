/// <summary>
/// Stores one editor height as an integer entry named EditorHeight. Loading keeps the current
/// value, 0 on a new instance, when the entry is missing. The derived default class adds nothing of
/// its own.
/// </summary>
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

public class DefaultEditorSettings : EditorSettings {
    public DefaultEditorSettings() {
    }
}
