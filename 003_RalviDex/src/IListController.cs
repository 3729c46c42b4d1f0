/*
 * Widget contract for a list view. Callers set its mode, rows, columns, values and FieldDescriptor
 * entries, and add or remove single items. They read header, footer, title and subtitle edits plus
 * many typed cell bindings, and subscribe to list-changed and item-clicked events.
 */
using System.Collections.Generic;

public interface IListController : IWidget
{
	void SetListMode(PageKindModel type);

	void ClearList();

	void SetListItem(string exeState, bool btnEnableCommit);

	void RemoveListItem(string viewName);

	void SetListRows(List<List<string>> items);

	void SetListValues(IEnumerable<string> plainItecontrol);

	void SetListEntries(List<FieldDescriptor> allColumns);

	void SetListColumns(List<List<string>> nusiaveText);

	void SetListEntryAt(int selIndex, FieldDescriptor field);

	ITextEdit GetListHeader();

	ITextEdit GetListFooter();

	ITextEdit GetListTitle();

	ITextEdit GetListSubtitle();

	/// <summary>
	/// GetListMode returns a FileKindModel while SetListMode takes a PageKindModel, so a value read
	/// here goes back through SetListSortMode, not SetListMode.
	/// </summary>
	FileKindModel GetListMode();

	void SetListSortMode(FileKindModel mode);

	IEditorBinding GetListSelection();

	IComboEdit GetListItemCell();

	IComboEdit GetListRowCell();

	IComboEdit GetListColumnCell();

	INumericBinding GetListGroupCell();

	ICheckBinding GetListItemRow();

	IComboEdit GetListItemEntry();

	ICheckBinding GetListItemValue();

	IEditorBinding GetListSource();

	ICheckBinding GetListTarget();

	IComboEdit GetListHeaderCell();

	IComboEdit GetListFooterCell();

	void AddListChangedHandler(ReloadHandler handler);

	void RemoveListChangedHandler(ReloadHandler handler);

	void AddListItemClickedHandler(AddItemHandler handler);

	void RemoveListItemClickedHandler(AddItemHandler handler);
}
