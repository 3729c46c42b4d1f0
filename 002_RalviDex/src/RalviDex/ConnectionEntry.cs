/*
 * Records one connection-style command result that keeps a source name, folder and id on top of
 * the base title, text, kind and pinned flag. Static factories build it from a store, a document
 * entry or an item under an entry. Each factory joins tooltips into text with the mongodb scheme
 * and copies the same tooltips into the three source fields. PlaybackQueue keeps CommandResults
 * like these, finds duplicates with IsEquivalentTo and follows renames with Apply.
 */
using System;
namespace RalviDex;
internal sealed class ConnectionEntry : CommandResult
{
    /// <summary>
    /// IsEquivalentTo compares all three source values, but Apply changes only sourceName.
    /// </summary>
    private string sourceName;
    private string sourceFolder;
    private string sourceId;
    internal ConnectionEntry(string title, string text, string kind, string name, string folder, string id, bool pinned)
        : base(title, text, kind, pinned)
    {
        // Each source value must be non-null, but empty strings pass; the store- and entry-level
        // factories use empty strings for the parts they lack.
        if (name == null)
        {
            throw new ArgumentNullException("var_Host");
        }
        if (folder == null)
        {
            throw new ArgumentNullException("var_Username");
        }
        if (id == null)
        {
            throw new ArgumentNullException("var_Database");
        }
        SetSourceName(name);
        SetSourceFolder(folder);
        SetSourceId(id);
    }
    /// <summary>
    /// The match is exact and case-sensitive, and only on the source name. Folder, id and the text
    /// held by the base are left as they are.
    /// </summary>
    public override void Apply(string oldName, string newName)
    {
        if (GetSourceName() == oldName)
        {
            SetSourceName(newName);
        }
    }
    internal static ConnectionEntry CreateForScript(string title, IUserEditor editor)
    {
        return new ConnectionEntry(title, $"mongodb://{editor.GetEntry().GetClusterSettings().GetTooltip()}:{editor.GetEntry().GetTooltip()}/{editor.GetTooltip()}", "var_BMrOHdLvdFT", editor.GetEntry().GetClusterSettings().GetTooltip(), editor.GetEntry().GetTooltip(), editor.GetTooltip(), false);
    }
    internal static ConnectionEntry CreateForProject(string title, ICollectionHandle collection)
    {
        return new ConnectionEntry(title, $"mongodb://{collection.GetEntry().GetClusterSettings().GetTooltip()}:{collection.GetEntry().GetTooltip()}/{collection.GetTooltip()}", "var_hvOsjuH86Gv", collection.GetEntry().GetClusterSettings().GetTooltip(), collection.GetEntry().GetTooltip(), collection.GetTooltip(), false);
    }
    /// <summary>
    /// Store-level results carry only the store's tooltip. The text is the scheme plus that
    /// tooltip, and folder and id are empty strings.
    /// </summary>
    internal static CommandResult CreateForSelectable(string title, IUserStore store)
    {
        return new ConnectionEntry(title, "mongodb://" + store.GetTooltip(), "var_UtMjNFT5G2t", store.GetTooltip(), string.Empty, string.Empty, false);
    }
    internal static CommandResult CreateSessionEntry(string title, IDocumentEntry entry)
    {
        return new ConnectionEntry(title, "mongodb://" + entry.GetClusterSettings().GetTooltip() + ":" + entry.GetTooltip(), "var_fwwjIGTLLdt", entry.GetClusterSettings().GetTooltip(), entry.GetTooltip(), string.Empty, false);
    }
    internal static ConnectionEntry CreateForScriptFile(string title, IBindable6 file)
    {
        return new ConnectionEntry(title, $"mongodb://{file.GetEntry().GetClusterSettings().GetTooltip()}:{file.GetEntry().GetTooltip()}/{file.GetTooltip()}", "var_imjjHqFJVqul", file.GetEntry().GetClusterSettings().GetTooltip(), file.GetEntry().GetTooltip(), file.GetTooltip(), false);
    }
    internal static ConnectionEntry CreateSelectableLink(string title, IUserStore store)
    {
        return new ConnectionEntry(title, "mongodb://" + store.GetTooltip(), "var_gEbccFV3lBo", store.GetTooltip(), string.Empty, string.Empty, false);
    }
    internal static ConnectionEntry CreateSessionLink(string title, IDocumentEntry entry)
    {
        return new ConnectionEntry(title, "mongodb://" + entry.GetClusterSettings().GetTooltip() + ":" + entry.GetTooltip(), "var_gEbccFV3lBo", entry.GetClusterSettings().GetTooltip(), entry.GetTooltip(), string.Empty, false);
    }
    internal static CommandResult CreateSessionDraft(string title, IDocumentEntry entry)
    {
        return new ConnectionEntry(title, "mongodb://" + entry.GetClusterSettings().GetTooltip() + ":" + entry.GetTooltip(), "var_MMJiglFCQOM", entry.GetClusterSettings().GetTooltip(), entry.GetTooltip(), string.Empty, false);
    }
    internal static ConnectionEntry CreateForItemId(string title, IFolderView folder)
    {
        return new ConnectionEntry(title, $"mongodb://{folder.GetEntry().GetClusterSettings().GetTooltip()}:{folder.GetEntry().GetTooltip()}/{folder.GetTooltip()}", "var_HljQMyF1DZF", folder.GetEntry().GetClusterSettings().GetTooltip(), folder.GetEntry().GetTooltip(), folder.GetTooltip(), false);
    }
    internal static ConnectionEntry CreateForStatus(string title, IGridNodeView view)
    {
        return new ConnectionEntry(title, $"mongodb://{view.GetEntry().GetClusterSettings().GetTooltip()}:{view.GetEntry().GetTooltip()}/{view.GetTooltip()}", "var_yIwUSsF8qGu", view.GetEntry().GetClusterSettings().GetTooltip(), view.GetEntry().GetTooltip(), view.GetTooltip(), false);
    }
    internal static ConnectionEntry CreateSessionRecord(string title, IDocumentEntry entry)
    {
        return new ConnectionEntry(title, "mongodb://" + entry.GetClusterSettings().GetTooltip() + ":" + entry.GetTooltip(), "var_vfHraYFNaxv", entry.GetClusterSettings().GetTooltip(), entry.GetTooltip(), string.Empty, false);
    }
    /// <summary>
    /// An object that is not a ConnectionEntry is never equivalent. Otherwise the base comparison
    /// must hold and all three source strings must match exactly. PlaybackQueue relies on this to
    /// find the stored copy of a result.
    /// </summary>
    public override bool IsEquivalentTo(CommandResult other)
    {
        if (!(other is ConnectionEntry entry))
        {
            return false;
        }
        if (base.IsEquivalentTo(other) && GetSourceName() == entry.GetSourceName() && GetSourceFolder() == entry.GetSourceFolder() && GetSourceId() == entry.GetSourceId())
        {
            return true;
        }
        return false;
    }
    internal string GetSourceName()
    {
        return sourceName;
    }
    internal void SetSourceName(string value)
    {
        sourceName = value;
    }
    internal string GetSourceFolder()
    {
        return sourceFolder;
    }
    internal void SetSourceFolder(string value)
    {
        sourceFolder = value;
    }
    internal string GetSourceId()
    {
        return sourceId;
    }
    internal void SetSourceId(string value)
    {
        sourceId = value;
    }
}
