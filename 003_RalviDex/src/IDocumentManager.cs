/*
 * Contract for a manager of a set of documents. Documents enter through Import, which takes a
 * source and a name, or through Append by name. They leave by name or all at once through Clear.
 * Callers can reach the active, first, last, next and default documents and the recent and
 * favorite file lists. Most display, cell, export, print and selection settings are read-only
 * getters that return ColorBrush or BoolSetting objects. Only the sort mode can be replaced
 * directly. Opening, opened, closing, saving, renaming and deleting notifications are each added
 * and removed through their own pair.
 */
using System.Collections.Generic;

/// <summary>
/// The lifecycle methods and event pairs all address documents by name or through IDocument, and
/// never by index.
/// </summary>
public interface IDocumentManager
{
    /// <summary>
    /// Import alone takes an IDocumentSource, while Append and Remove work from a name alone. Only
    /// Import can therefore bring in content from a source object.
    /// </summary>
    void Import(IDocumentSource source, string name);

    /// <summary>
    /// Clear takes no argument, so it acts on the whole set rather than on one named document.
    /// </summary>
    void Clear();

    void Append(string name);

    void Remove(string name);

    /// <summary>
    /// The selected, visible and enabled flags are read-only here, so any change to them has to
    /// come from the implementation itself.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsSelected();

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsVisible();

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsEnabled();

    /// <summary>
    /// The navigation getters take no arguments. Which document is "next", or active, therefore
    /// depends on state held inside the implementation.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetActiveDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetFirstDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetLastDocument();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetNextDocument();

    /// <summary>
    /// These two lists are typed as ICollection rather than IEnumerable, so callers get Count, Add
    /// and Remove through the interface. Whether such edits reach the manager's own state depends
    /// on the implementation.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ICollection<string> GetRecentFiles();

    [System.Runtime.CompilerServices.SpecialName]
    ICollection<string> GetFavorites();

    /// <summary>
    /// The view mode can only be read, while the sort mode just below has both a getter and a
    /// setter.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ExportState GetViewMode();

    [System.Runtime.CompilerServices.SpecialName]
    ExportFormat GetSortMode();

    [System.Runtime.CompilerServices.SpecialName]
    void SetSortMode(ExportFormat value);

    /// <summary>
    /// From here on, the getters return ColorBrush or BoolSetting objects with no setter on the
    /// interface. Any change must go through the returned object itself.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetFilter();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetSummaries();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetTotals();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetRowHeaders();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetRowFooters();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetCellValues();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetCellFormats();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetCellBorders();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetCellFonts();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetCellColors();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetCellAlignments();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetCellMargins();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetCellPaddings();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetCellStyles();

    /// <summary>
    /// Export and import names, like search hints, suggestions and completions below, come back as
    /// IEnumerable&lt;string&gt;. Callers can only enumerate them, unlike the recent and favorite
    /// ICollection lists.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetExportNames();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetExportOptions();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetImportNames();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetImportOptions();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetPrintOptions();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetPreviewOptions();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetPageSetup();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetMargins();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetHeaders();

    [System.Runtime.CompilerServices.SpecialName]
    BoolSetting GetFooters();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetSelectionRange();

    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetSelectionMode();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetSearchHints();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetSuggestions();

    [System.Runtime.CompilerServices.SpecialName]
    IEnumerable<string> GetCompletions();

    /// <summary>
    /// The default filter is a separate getter from GetFilter, so the two can return different
    /// brushes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    ColorBrush GetDefaultFilter();

    [System.Runtime.CompilerServices.SpecialName]
    IDocument GetDefaultDocument();

    /// <summary>
    /// Each event has an Add and a Remove method taking the same delegate type. A handler can only
    /// be detached by passing the same delegate type it was added with.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddOpeningHandler(FieldAddedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveOpeningHandler(FieldAddedHandler handler);

    /// <summary>
    /// Opened and closing share ActionHandler3, so one method can be attached to both events.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddOpenedHandler(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveOpenedHandler(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClosingHandler(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClosingHandler(ActionHandler3 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddSavingHandler(EventKindHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSavingHandler(EventKindHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddRenamingHandler(AttributeHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveRenamingHandler(AttributeHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddDeletingHandler(DeletingHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveDeletingHandler(DeletingHandler handler);
}
