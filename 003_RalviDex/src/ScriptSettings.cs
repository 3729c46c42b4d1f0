/// <summary>
/// Saves a named script's code, a class library text and an editor height, on top of the entries
/// NamedEntity writes. Loading falls back to the current values, which on a new instance are empty
/// strings and 300.
/// </summary>
[ClassId(1)]
public class ScriptSettings : NamedEntity {
    public ScriptSettings() {
        Code = string.Empty;
        ClassLibrary = string.Empty;
        ScriptEditorHeight = 300;
    }
    public override void SaveTo(ISettingsWriter optionWriter) {
        base.SaveTo(optionWriter);
        optionWriter.WriteString("Code", Code, false);
        optionWriter.WriteString("ClassLibrary", ClassLibrary, false);
        // The height is kept under the key EditorHeight, the same key EditorSettings writes, but
        // in this entity's own element.
        optionWriter.WriteInt("EditorHeight", ScriptEditorHeight, false);
    }

    public override void LoadFrom(ISettingsStore optionsReader, int classVersion) {
        base.LoadFrom(optionsReader, classVersion);
        Code = optionsReader.ReadStringOrDefault("Code", Code, false);
        ClassLibrary = optionsReader.ReadStringOrDefault("ClassLibrary", ClassLibrary, false);
        ScriptEditorHeight = optionsReader.ReadInt32("EditorHeight", ScriptEditorHeight);
    }

    public string Code { get; set; }
    public string ClassLibrary { get; set; }
    public int ScriptEditorHeight { get; set; }
}
