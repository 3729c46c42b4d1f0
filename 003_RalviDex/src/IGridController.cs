/*
 * Controls a grid view. It brackets work with BeginUpdate and EndUpdate, toggles visibility, sets
 * layout, messages and status, adds, removes and sorts columns, and selects or deselects
 * everything. It also hands out typed bindings for the header, footer, filter and group rows and
 * for many cell kinds. Selection, cell-click and cell-edit notifications use paired add and remove
 * calls.
 */
using System.Collections.Generic;

public interface IGridController
{
	void BeginUpdate();

	void EndUpdate();

	void SetVisible(bool visible);

	void SetLayout(ExportState state);

	void ShowMessage(string text);

	void SetStatus(string line, bool enabled);

	void RemoveItem(string name);

	void SelectAll();

	void DeselectAll();

	void AddColumns(IEnumerable<string> reference);

	void RemoveColumns(IEnumerable<string> keepOut);

	void SortBy(string type);

	/// <summary>
	/// Sort order is read and written as an ExportFormat, apart from SortBy, which takes a string
	/// named type.
	/// </summary>
	ExportFormat GetSortOrder();

	void SetSortOrder(ExportFormat format);

	ITextEdit GetHeaderRow();

	ITextEdit GetFooterRow();

	ITextEdit GetFilterRow();

	ITextEdit GetGroupRow();

	IButtonEdit GetSelectionModel();

	/// <summary>
	/// Cell getters return either ICheckBinding or IComboEdit. The return type, not the getter's
	/// name, decides which editing members a caller can use.
	/// </summary>
	ICheckBinding GetNumberCell();

	ICheckBinding GetTextCell();

	IComboEdit GetCheckCell();

	IComboEdit GetButtonCell();

	IComboEdit GetImageCell();

	ICheckBinding GetLinkCell();

	IComboEdit GetDateCell();

	IComboEdit GetTimeCell();

	IComboEdit GetComboCell();

	ICheckBinding GetSpinCell();

	ICheckBinding GetMemoCell();

	IComboEdit GetColorCell();

	IComboEdit GetProgressCell();

	IComboEdit GetRatingCell();

	ICheckBinding GetToggleCell();

	IComboEdit GetMaskCell();

	IComboEdit GetHyperlinkCell();

	ICheckBinding GetLookupCell();

	ICheckBinding GetTagCell();

	ICheckBinding GetStyleCell();

	ICheckBinding GetFormatCell();

	IComboEdit GetAlignCell();

	IComboEdit GetWrapCell();

	IEditorBinding GetRootCell();

	ITextEdit GetFocusedCell();

	void AddSelectionChangedHandler(TabKindHandler handler);

	void RemoveSelectionChangedHandler(TabKindHandler handler);

	void AddCellClickedHandler(TitleSetter handler);

	void RemoveCellClickedHandler(TitleSetter handler);

	void AddCellEditedHandler(NoteSetter handler);

	void RemoveCellEditedHandler(NoteSetter handler);
}
