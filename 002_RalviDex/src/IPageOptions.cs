using System.Collections.Generic;

/// <summary>
/// The view for query results: progress, paging, log output and the status bar.
/// </summary>
internal interface IPageOptions : IFormView, IWidget
{
	void UpdateElapsedTime(long milliseconds);

	void SetProgressVisible(bool visible);

	void SetPrimaryFilters(IEnumerable<string> filters);

	void SetSecondaryFilters(IEnumerable<string> filters);

	void SetHeader(string text);

	void AppendLog(string text, bool isError);

	/// <summary>
	/// index picks a section of the status bar. ReplaceBarContent also sets its bold style and
	/// whether it is visible.
	/// </summary>
	void SetBarText(int index, string text);

	void ReplaceBarContent(int index, string text, bool bold, bool visible);

	/// <summary>
	/// page is the current page and count is the number of pages.
	/// </summary>
	void UpdatePageLabel(int page, int count);

	ICursorSession Configuration();

	IColumnView ShowAction();

	IColumnView ExportAction();

	void AddSearchRequested(ItemsProvider handler);

	void RemoveSearchRequested(ItemsProvider handler);
}
