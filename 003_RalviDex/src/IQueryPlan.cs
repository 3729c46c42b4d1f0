/*
 * Styled control loaded with a document store that pages through results and runs queries. Page
 * commands, PageNumber and GoToPage handle paging, with a page size that can be read and set.
 * Query, projection, sort, skip, hint and collation texts sit beside the run command, results go
 * to a document sink, and count and status texts are exposed. Add/Remove pairs report page loads
 * and queries starting, finishing or failing.
 */
using System.Collections.Generic;

internal interface IQueryPlan : IStyledControl
{
	void Load(IDocumentStore store);

	void GoToPage(int pageIndex);

	IToggleControl FirstPageCommand();

	IToggleControl PreviousPageCommand();

	IntSetting PageNumber();

	IToggleControl NextPageCommand();

	IToggleControl LastPageCommand();

	StringValue QueryText();

	IToggleControl RunQueryCommand();

	IToggleControl ClearQueryCommand();

	StringValue ProjectionText();

	StringValue SortText();

	StringValue SkipText();

	IDocumentSink ResultsView();

	StringValue HintText();

	StringValue CollationText();

	StringValue CountText();

	IToggleControl ExportCommand();

	IToggleControl ImportCommand();

	StringValue StatusText();

	int GetPageSize();

	void SetPageSize(int pageSize);

	bool IsQueryPanelVisible();

	void SetQueryPanelVisible(bool visible);

	IEnumerable<string> Keywords();

	/// <summary>
	/// This member returns an ICollection, so callers can count and change entries, while Keywords,
	/// as an IEnumerable, offers only enumeration.
	/// </summary>
	ICollection<string> RecentQueries();

	ViewEditorMode GetViewMode();

	void SetViewMode(ViewEditorMode viewMode);

	IQueryExecutor QueryExecutor();

	void AddPageLoaded(PageLoadedHandler handler);

	void RemovePageLoaded(PageLoadedHandler handler);

	void AddQueryStarted(QueryStartedHandler handler);

	void RemoveQueryStarted(QueryStartedHandler handler);

	void AddQueryFinished(QueryFinishedHandler handler);

	void RemoveQueryFinished(QueryFinishedHandler handler);

	void AddQueryFailed(QueryFailedHandler handler);

	void RemoveQueryFailed(QueryFailedHandler handler);
}
