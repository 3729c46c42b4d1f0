/*
 * Widget contract for a row. It sets key, label and WindowEntry values, exposes header, footer and
 * selector handles plus check, icon, link, status and menu edits, and raises click and
 * double-click events.
 */
using System.Collections.Generic;

public interface IRowController : IWidget
{
	void SetRowKey(string dbFileNames);

	void SetRowLabel(string label);

	void SetRowValues(IEnumerable<WindowEntry> PlainItems);

	ILabelHandle GetRowHeader();

	ILabelHandle GetRowFooter();

	ILabelHandle GetRowSelector();

	ITextEdit GetRowCheck();

	ITextEdit GetRowIcon();

	ITextEdit GetRowLink();

	ITextEdit GetRowStatus();

	ITextEdit GetRowMenu();

	void AddRowClickedHandler(ItemOpenHandler handler);

	void RemoveRowClickedHandler(ItemOpenHandler handler);

	void AddRowDoubleClickedHandler(ItemPinHandler handler);

	void RemoveRowDoubleClickedHandler(ItemPinHandler handler);
}
