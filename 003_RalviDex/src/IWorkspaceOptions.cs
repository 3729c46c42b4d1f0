/*
 * Widget for building and paging a query: it is activated, deactivated and reset, shows messages,
 * and switches between EditMode views. It hands out editors for query, projection, sort, skip,
 * hint, status and collation, a data editor, and page-size and count bindings. It also exposes
 * buttons for running, paging, export, import and clearing. The current page and query-panel
 * visibility can be read and set.
 */
using System.Collections.Generic;

internal interface IWorkspaceOptions : IWidget
{
	void Activate();

	void Deactivate();

	void Reset();

	void ShowMessage(string message);

	void SetKeywords(IEnumerable<string> keywords);

	/// <summary>
	/// Queries arrive as an ICollection, while keywords need only be enumerable.
	/// </summary>
	void SetRecentQueries(ICollection<string> queries);

	EditMode GetViewMode();

	void SetViewMode(EditMode viewMode);

	IColumnView GetRunButton();

	ITextBinding GetQueryEditor();

	ITextBinding GetProjectionEditor();

	ITextBinding GetSortEditor();

	ICollationEditor GetCollationEditor();

	IBatchWriter GetDataEditor();

	INumericBinding GetPageSizeBinding();

	IColumnView GetFirstPageButton();

	IColumnView GetPreviousPageButton();

	IColumnView GetNextPageButton();

	IControlBinding GetPageNumberBinding();

	ITextBinding GetSkipEditor();

	ITextBinding GetHintEditor();

	ITextBinding GetStatusEditor();

	IColumnView GetLastPageButton();

	IColumnView GetExportButton();

	IControlBinding GetCountBinding();

	IColumnView GetImportButton();

	IColumnView GetClearButton();

	int GetCurrentPage();

	void SetCurrentPage(int page);

	bool IsQueryPanelVisible();

	void SetQueryPanelVisible(bool visible);

	void AddPageRequested(RecentQueryHandler2 handler);

	void RemovePageRequested(RecentQueryHandler2 handler);

	void AddQueryRequested(QueryRequestedHandler handler);

	void RemoveQueryRequested(QueryRequestedHandler handler);
}
