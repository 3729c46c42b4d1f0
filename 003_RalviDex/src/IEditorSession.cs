/*
 * Pushes state into an accessible editor view through four setters: the read-only flag, the dirty
 * flag, ConnectionEndpoint results and filter strings. The view's parts are exposed as text,
 * numeric, check, colour, taggable and column-view bindings, and callers only read these. Words
 * and Version are the only properties that can be assigned. Fold changes and expansions are
 * reported through two events.
 */
using System.Collections.Generic;

internal interface IEditorSession : IAccessible
{
    void SetReadOnly(bool readOnly);

    void SetDirty(bool dirty);

    /// <summary>
    /// Results arrive as one sequence of ConnectionEndpoint per call.
    /// </summary>
    void SetResults(IEnumerable<ConnectionEndpoint> results);

    void SetFilters(IEnumerable<string> filters);

    ITaggable Indentation { get; }

    ITaggable Tabs2 { get; }

    IEnumerable<string> Words { get; set; }

    ITextBinding Status { get; }

    INumericBinding Tools { get; }

    ITextBinding Ruler { get; }

    ITaggable Margins { get; }

    ITextBinding Toolbar { get; }

    ITextBinding Sidebar { get; }

    ITextBinding Footer { get; }

    ICheckBinding Tabs { get; }

    ICheckBinding Pages { get; }

    ITextBinding Popup { get; }

    ITextBinding Tooltip { get; }

    ITextBinding Callout { get; }

    ICheckBinding Dock { get; }

    ITextBinding Header { get; }

    IColumnView Menu { get; }

    INumericBinding Gadgets { get; }

    INumericBinding Plugins { get; }

    ITextBinding Scrollbar { get; }

    IColumnView Submenu { get; }

    IColumnView ContextMenu { get; }

    ICheckBinding Notifications { get; }

    ITextBinding Banner { get; }

    INumericBinding Shortcuts { get; }

    ITextBinding Splitter { get; }

    ITextBinding Legend { get; }

    ICheckBinding Ribbon { get; }

    ITextBinding Overlay { get; }

    ITextBinding Marker { get; }

    ICheckBinding Group { get; }

    ITextBinding Placeholder { get; }

    IColorBinding Completion { get; }

    IColumnView Toolstrip { get; }

    IColumnView Navigator { get; }

    IColumnView Tree { get; }

    /// <summary>
    /// Version is a plain int that callers both read and assign, unlike the binding properties
    /// around it.
    /// </summary>
    int Version { get; set; }

    IColumnView Navbar { get; }

    IColumnView Breadcrumbs { get; }

    event FoldChangedHandler FoldChanged;

    event FoldExpandedHandler FoldExpanded;
}
