/*
 * Keeps a fixed table of command entries. Each BindingContext pairs an EntryKind with its
 * ActionFilter flags, a minimum ProductVersion and a display text from StringLookup. The static
 * constructor fills the table once, before first use, and the three lookups only read it. GetText
 * finds one entry by kind, GetAllTexts returns every text in table order, and GetTextsByFlags
 * filters by flag overlap and by version. Every entry carries ActionFilter.Common, either through
 * one of the three combined sets or on its own.
 */
using System.Collections.Generic;
using System.Linq;

internal static class EntryCatalog
{
    /// <summary>
    /// Table order is the order of the arrays returned below; the list is not changed after the
    /// static constructor.
    /// </summary>
    private static readonly List<BindingContext> entries;

    static EntryCatalog()
    {
        // Shared by every entry that names no specific version. Where it sorts against the named
        // versions depends on ProductVersion.EncodedValue.
        ProductVersion defaultVersion = new ProductVersion();
        // Each of these three flag sets includes Common, combined with Browser and Editor,
        // Browser, or Script.
        ActionFilter browserAndEditor = ActionFilter.Common | ActionFilter.Browser | ActionFilter.Editor;
        ActionFilter browser = ActionFilter.Common | ActionFilter.Browser;
        ActionFilter script = ActionFilter.Common | ActionFilter.Script;

        // All texts are fetched from StringLookup here, once, when the type is first used. A few
        // entries carry Version3_2, Version3_6, Version4_0 or Version5 instead of the default.
        // GetTextsByFlags leaves those out for any level that encodes lower.
        entries = new List<BindingContext>
        {
            new BindingContext(EntryKind.Refresh, browserAndEditor, defaultVersion, StringLookup.GetString(-1399694108)),
            new BindingContext(EntryKind.Save, browserAndEditor, defaultVersion, StringLookup.GetString(-1399605022)),
            new BindingContext(EntryKind.NewItem, browserAndEditor, defaultVersion, StringLookup.GetString(-1399608566)),
            new BindingContext(EntryKind.ExecuteQuery, browserAndEditor, defaultVersion, StringLookup.GetString(-1399613233)),
            new BindingContext(EntryKind.CloseTabAlternate, browserAndEditor, ProductVersion.Version3_2, StringLookup.GetString(-1399446036)),
            new BindingContext(EntryKind.CloseTab, script, ProductVersion.Version3_6, StringLookup.GetString(-1399446269)),
            new BindingContext(EntryKind.CloseAllTabs, browser, defaultVersion, StringLookup.GetString(-1399446255)),
            new BindingContext(EntryKind.CollectionInfoPage, browser, defaultVersion, StringLookup.GetString(-1399446232)),
            new BindingContext(EntryKind.QueryEditorPage, browser, defaultVersion, StringLookup.GetString(-1399446206)),
            new BindingContext(EntryKind.TableViewPage, browser, defaultVersion, StringLookup.GetString(-1399446182)),
            new BindingContext(EntryKind.Find, browserAndEditor, defaultVersion, StringLookup.GetString(-1399639096)),
            new BindingContext(EntryKind.FindNext, browserAndEditor, defaultVersion, StringLookup.GetString(-1399688871)),
            new BindingContext(EntryKind.GoToLine, browser, defaultVersion, StringLookup.GetString(-1399801250)),
            new BindingContext(EntryKind.GoToBranch, browser, defaultVersion, StringLookup.GetString(-1399628300)),
            new BindingContext(EntryKind.OpenSettings, browserAndEditor, defaultVersion, StringLookup.GetString(-1399446153)),
            new BindingContext(EntryKind.FindReplace, browser, defaultVersion, StringLookup.GetString(-1399800143)),
            new BindingContext(EntryKind.CreateBackup, browser, defaultVersion, StringLookup.GetString(-1399631659)),
            new BindingContext(EntryKind.Cut, browser, defaultVersion, StringLookup.GetString(-1399448948)),
            new BindingContext(EntryKind.Copy, browser, defaultVersion, StringLookup.GetString(-1399448935)),
            new BindingContext(EntryKind.Paste, browserAndEditor, defaultVersion, StringLookup.GetString(-1399448919)),
            new BindingContext(EntryKind.CopyAs, browser, defaultVersion, StringLookup.GetString(-1399448901)),
            new BindingContext(EntryKind.SaveScript, browser, ProductVersion.Version3_6, StringLookup.GetString(-1399448876)),
            new BindingContext(EntryKind.ExecuteScript, script, defaultVersion, StringLookup.GetString(-1399448841)),
            new BindingContext(EntryKind.NewCollection, browser, defaultVersion, StringLookup.GetString(-1399449084)),
            new BindingContext(EntryKind.NewRecord, browser, defaultVersion, StringLookup.GetString(-1399449077)),
            new BindingContext(EntryKind.NewDatabase, script, defaultVersion, StringLookup.GetString(-1399449062)),
            new BindingContext(EntryKind.OpenDetails, script, defaultVersion, StringLookup.GetString(-1399449038)),
            new BindingContext(EntryKind.EditRecord, script, defaultVersion, StringLookup.GetString(-1399449016)),
            new BindingContext(EntryKind.SaveRecord, script, defaultVersion, StringLookup.GetString(-1399419195)),
            new BindingContext(EntryKind.CancelEdit, script, defaultVersion, StringLookup.GetString(-1399448998)),
            new BindingContext(EntryKind.Rename, script, defaultVersion, StringLookup.GetString(-1399448964)),
            new BindingContext(EntryKind.Delete, browserAndEditor, defaultVersion, StringLookup.GetString(-1399448703)),
            new BindingContext(EntryKind.DeleteDatabase, browserAndEditor, defaultVersion, StringLookup.GetString(-1399448675)),
            new BindingContext(EntryKind.ExportData, browserAndEditor, defaultVersion, StringLookup.GetString(-1399448662)),
            new BindingContext(EntryKind.CompactCollection, script, defaultVersion, StringLookup.GetString(-1399448633)),
            new BindingContext(EntryKind.CompactDatabase, script, defaultVersion, StringLookup.GetString(-1399448611)),
            new BindingContext(EntryKind.ReindexCollection, script, defaultVersion, StringLookup.GetString(-1399448588)),
            new BindingContext(EntryKind.ValidateCollection, script, defaultVersion, StringLookup.GetString(-1399448829)),
            new BindingContext(EntryKind.Transaction, script, defaultVersion, StringLookup.GetString(-1399448806)),
            new BindingContext(EntryKind.RebuildAllIndexes, script, defaultVersion, StringLookup.GetString(-1399448783)),
            new BindingContext(EntryKind.DatabaseStatistics, script, defaultVersion, StringLookup.GetString(-1399448758)),
            new BindingContext(EntryKind.ConfigureShortcuts, script, defaultVersion, StringLookup.GetString(-1399790608)),
            new BindingContext(EntryKind.ShowShortcuts, browserAndEditor, defaultVersion, StringLookup.GetString(-1399795605)),
            new BindingContext(EntryKind.SlowQueryStatistics, script, defaultVersion, StringLookup.GetString(-1399448737)),
            new BindingContext(EntryKind.ProfilingSettings, script, defaultVersion, StringLookup.GetString(-1399448713)),
            new BindingContext(EntryKind.NewTerminal, browser, defaultVersion, StringLookup.GetString(-1399700458)),
            new BindingContext(EntryKind.PreviousTab, script, defaultVersion, StringLookup.GetString(-1399449471)),
            new BindingContext(EntryKind.DuplicateCollection, browserAndEditor, defaultVersion, StringLookup.GetString(-1399798965)),
            new BindingContext(EntryKind.ExportQueryResult, script, defaultVersion, StringLookup.GetString(-1399421216)),
            new BindingContext(EntryKind.CommentSelection, script, defaultVersion, StringLookup.GetString(-1399449454)),
            new BindingContext(EntryKind.EditName, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449426)),
            new BindingContext(EntryKind.AddItem, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449409)),
            new BindingContext(EntryKind.EditEntry, script, defaultVersion, StringLookup.GetString(-1399449399)),
            new BindingContext(EntryKind.BrowseCollections, script, defaultVersion, StringLookup.GetString(-1399449374)),
            new BindingContext(EntryKind.ExitBrowse, browserAndEditor, defaultVersion, StringLookup.GetString(-1399441029)),
            new BindingContext(EntryKind.ToggleTheme, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449350)),
            new BindingContext(EntryKind.Undo, script, defaultVersion, StringLookup.GetString(-1399449592)),
            new BindingContext(EntryKind.Redo, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449573)),
            new BindingContext(EntryKind.DuplicateRow, browser, defaultVersion, StringLookup.GetString(-1399641595)),
            new BindingContext(EntryKind.RemoveRow, browserAndEditor, defaultVersion, StringLookup.GetString(-1399692213)),
            new BindingContext(EntryKind.SetRecordType, script, ProductVersion.Version3_6, StringLookup.GetString(-1399449551)),
            new BindingContext(EntryKind.ScrollDown, script, defaultVersion, StringLookup.GetString(-1399449535)),
            new BindingContext(EntryKind.ScrollUp, script, defaultVersion, StringLookup.GetString(-1399449515)),
            new BindingContext(EntryKind.EditCurrentItem, script, defaultVersion, StringLookup.GetString(-1399648607)),
            new BindingContext(EntryKind.ExitEditor, script, defaultVersion, StringLookup.GetString(-1399449504)),
            new BindingContext(EntryKind.ChangeValue, browserAndEditor, defaultVersion, StringLookup.GetString(-1399605912)),
            new BindingContext(EntryKind.SaveValue, browser, defaultVersion, StringLookup.GetString(-1399449488)),
            new BindingContext(EntryKind.CancelChange, browser, defaultVersion, StringLookup.GetString(-1399621251)),
            new BindingContext(EntryKind.CollapseNode, script, defaultVersion, StringLookup.GetString(-1399449195)),
            new BindingContext(EntryKind.ExpandNode, script, defaultVersion, StringLookup.GetString(-1399449184)),
            new BindingContext(EntryKind.MoveNodeRight, script, defaultVersion, StringLookup.GetString(-1399449161)),
            new BindingContext(EntryKind.MoveNodeLeft, script, ProductVersion.Version3_6, StringLookup.GetString(-1399449157)),
            new BindingContext(EntryKind.ConvertToCopy, script, ProductVersion.Version3_6, StringLookup.GetString(-1399449131)),
            new BindingContext(EntryKind.RenameCollection, script, ProductVersion.Version3_6, StringLookup.GetString(-1399449120)),
            new BindingContext(EntryKind.NextBranch, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449091)),
            new BindingContext(EntryKind.PreviousBranch, script, defaultVersion, StringLookup.GetString(-1399449331)),
            new BindingContext(EntryKind.PageDown, script, defaultVersion, StringLookup.GetString(-1399449319)),
            new BindingContext(EntryKind.PageUp, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449302)),
            new BindingContext(EntryKind.FirstBranch, browser, defaultVersion, StringLookup.GetString(-1399449281)),
            new BindingContext(EntryKind.AddColumn, script, defaultVersion, StringLookup.GetString(-1399449267)),
            new BindingContext(EntryKind.RemoveColumn, script, defaultVersion, StringLookup.GetString(-1399449254)),
            new BindingContext(EntryKind.EditFieldFormat, browserAndEditor, defaultVersion, StringLookup.GetString(-1399449233)),
            new BindingContext(EntryKind.FindInCode, script, defaultVersion, StringLookup.GetString(-1399714420)),
            new BindingContext(EntryKind.UndoEdit, browser, defaultVersion, StringLookup.GetString(-1399449224)),
            new BindingContext(EntryKind.RedoEdit, browserAndEditor, defaultVersion, StringLookup.GetString(-1399447914)),
            new BindingContext(EntryKind.CollapseAll, script, defaultVersion, StringLookup.GetString(-1399447904)),
            new BindingContext(EntryKind.Collapse, script, defaultVersion, StringLookup.GetString(-1399621751)),
            new BindingContext(EntryKind.Expand, browserAndEditor, defaultVersion, StringLookup.GetString(-1399614124)),
            new BindingContext(EntryKind.ExpandAll, script, defaultVersion, StringLookup.GetString(-1399709615)),
            new BindingContext(EntryKind.SelectAll, script, ProductVersion.Version4_0, StringLookup.GetString(-1399447882)),
            new BindingContext(EntryKind.SelectLine, script, ProductVersion.Version4_0, StringLookup.GetString(-1399447850)),
            new BindingContext(EntryKind.Help, ActionFilter.Common, ProductVersion.Version4_0, StringLookup.GetString(-1399447826)),
            new BindingContext(EntryKind.CollectionTreePage, ActionFilter.Common, ProductVersion.Version5, StringLookup.GetString(-1399447810)),
        };
    }

    internal static string GetText(EntryKind kind)
    {
        // Takes the first entry whose GetScope equals the kind. When none matches it returns an
        // empty string, not null.
        var entry = entries.Find(candidate => candidate.GetScope() == kind);
        return entry != null ? entry.GetKey() : string.Empty;
    }

    internal static string[] GetAllTexts()
    {
        // Every text in table order, including entries for later versions, with no flag or version
        // filter.
        return entries.Select(entry => entry.GetKey()).ToArray();
    }

    internal static string[] GetTextsByFlags(ActionFilter flags, ProductVersion level)
    {
        // An entry passes when its flags share at least one bit with flags and its version encodes
        // no higher than level. Flags of zero match nothing. For example, with flags Common |
        // Script and level Version3_6, CloseTab passes: its flags overlap and Version3_6 is not
        // above Version3_6.
        return entries
            .Where(entry => (entry.GetSession() & flags) != 0 && entry.GetResolver().EncodedValue() <= level.EncodedValue())
            .Select(entry => entry.GetKey())
            .ToArray();
    }
}
