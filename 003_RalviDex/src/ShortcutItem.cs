/*
 * Holds the text fields and pinned flag of a shortcut entry and saves them as seven named entries.
 * The full constructor rejects null for every string argument, and the default constructor passes
 * empty strings. A newly built instance therefore has no null strings. After that, LoadFrom
 * assigns whatever ReadStringOrDefault returns.
 */
using System;

[ClassId(1)]
public class ShortcutItem : IEntityWriter {
    public ShortcutItem()
        : this(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false) {
    }

    public ShortcutItem(string title, string description, string windowType, string serverAlias,
        string databaseName, string itemName, bool pinned) {
        // Each string argument is checked in order, and the first null one is named in the
        // ArgumentNullException. The bool argument needs no check.
        if (title == null)
            throw new ArgumentNullException("title");
        if (description == null)
            throw new ArgumentNullException("description");
        if (windowType == null)
            throw new ArgumentNullException("windowType");
        if (serverAlias == null)
            throw new ArgumentNullException("serverAlias");
        if (databaseName == null)
            throw new ArgumentNullException("databaseName");
        if (itemName == null)
            throw new ArgumentNullException("itemName");
        this.Title = title;
        this.Description = description;
        this.WindowType = windowType;
        this.ServerAlias = serverAlias;
        this.DatabaseName = databaseName;
        this.ItemName = itemName;
        this.Pinned = pinned;
    }

    #region IEntityWriter Members

    /// <summary>
    /// All seven entries are written unconditionally, under the same keys LoadFrom reads.
    /// </summary>
    public void SaveTo(ISettingsWriter optionWriter) {
        optionWriter.WriteString("title", Title, false);
        optionWriter.WriteString("description", Description, false);
        optionWriter.WriteString("windowtype", WindowType, false);
        optionWriter.WriteString("serveralias", ServerAlias, false);
        optionWriter.WriteString("databasename", DatabaseName, false);
        optionWriter.WriteString("itemname", ItemName, false);
        optionWriter.WriteBool("pinned", Pinned);
    }

    public void LoadFrom(ISettingsStore optionsReader, int classVersion) {
        // Missing string entries become empty strings rather than keeping the current values.
        // Pinned is different: it falls back to its current value.
        Title = optionsReader.ReadStringOrDefault("title", string.Empty, false);
        Description = optionsReader.ReadStringOrDefault("description", string.Empty, false);
        WindowType = optionsReader.ReadStringOrDefault("windowtype", string.Empty, false);
        ServerAlias = optionsReader.ReadStringOrDefault("serveralias", string.Empty, false);
        DatabaseName = optionsReader.ReadStringOrDefault("databasename", string.Empty, false);
        ItemName = optionsReader.ReadStringOrDefault("itemname", string.Empty, false);
        Pinned = optionsReader.ReadBoolOrDefault("pinned", Pinned);
    }

    #endregion

    public string Title { get; set; }

    public string Description { get; set; }

    public string WindowType { get; set; }

    public string ServerAlias { get; set; }

    public string DatabaseName { get; set; }

    public string ItemName { get; set; }

    public bool Pinned { get; set; }

}
