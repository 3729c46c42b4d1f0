/*
 * Declares the contract for a table editor widget. Callers refresh or reload it, set two flags,
 * add indexes one at a time or in bulk, and select, remove, hide or show columns. They also set or
 * update cell values by row. The editor tracks the active page, selected index, page size and a
 * dirty flag, and exposes editors, bindings and writers for its toolbar, grid, panels and other
 * parts. It raises IndexChanged, RowAdded and Saved.
 */
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;

public interface ITableEditor : IWidget
{
	void Refresh();

	void Reload();

	void SetFlags(bool first, bool second);

	void AddIndexes(IEnumerable<TableEditorIndex> indexes);

	void AddIndex(TableEditorIndex index);

	void SelectColumn(string name, int position);

	void ClearSelection();

	void RemoveColumn(string name);

	/// <summary>
	/// Hiding accepts any sequence of names, but ShowColumns requires an ICollection.
	/// </summary>
	void HideColumns(IEnumerable<string> names);

	void ShowColumns(ICollection<string> names);

	void SetCellValue(int row, string value);

	/// <summary>
	/// Unlike SetCellValue, this also passes two flags with the row and value.
	/// </summary>
	void UpdateCell(int row, string value, bool first, bool second);

	TableEditorActivePage ActivePage { get; set; }

	TableEditorIndex SelectedIndex { get; set; }

	ITextEdit Toolbar { get; }

	IEditorBinding Title { get; }

	ITextEdit Header { get; }

	ITextEdit Footer { get; }

	ITextEdit Grid { get; }

	ITextEdit Sidebar { get; }

	ITextEdit Menu { get; }

	INumericBinding Status { get; }

	ITextEdit Filters { get; }

	ITextEdit Columns { get; }

	ITextEdit Rows { get; }

	ITextEdit Panels { get; }

	ITextEdit Tabs { get; }

	ITextEdit Buttons { get; }

	ILabelHandle Summary { get; }

	IEditorBinding Caption { get; }

	IEditorBinding Subtitle { get; }

	IEditorBinding Tooltip { get; }

	ITextEdit Body { get; }

	ITextEdit Legend { get; }

	ILabelHandle Details { get; }

	INumericBinding Mode { get; }

	INumericBinding Level { get; }

	ITextEdit Options { get; }

	ITextList State { get; }

	IComboEdit Flags { get; }

	IComboEdit Marks { get; }

	IViewModelSource Label { get; }

	IScheduler Owner { get; }

	int PageSize { get; set; }

	bool IsDirty { get; set; }

	ITextEdit Container { get; }

	IDocumentWriter Selection { get; }

	ICollectionWriter Scope { get; }

	event ActionRequestedHandler2 IndexChanged;

	event RecentQueryHandler RowAdded;

	event PageChangeValidationHandler Saved;
}
