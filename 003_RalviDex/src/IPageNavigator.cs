/// <summary>
/// Opens, closes, selects and reloads IColorSource pages and moves back and forward. Also navigates
/// by ActionRequest, exposes history, current, all and recent pages, and raises page-changed and
/// navigated events. Navigate and NavigateTo share one signature.
/// </summary>
public interface IPageNavigator
{
	void Open(IColorSource pageInfo);

	void Close(IColorSource pageInfo);

	void Reload();

	void GoBack();

	void GoForward();

	void Select(IColorSource pageInfo);

	void Navigate(ActionRequest request);

	void NavigateTo(ActionRequest request);

	ObservableState GetHistory();

	IColorSource GetCurrentPage();

	void SetCurrentPage(IColorSource pageInfo);

	IColorSource[] GetPages();

	ActionRequest[] GetRecentPages();

	void SetRecentPages(ActionRequest[] requests);

	void AddPageChangedHandler(SelectedTabChangedHandler handler);

	void RemovePageChangedHandler(SelectedTabChangedHandler handler);

	void AddNavigatedHandler(HistoryChangedHandler handler);

	void RemoveNavigatedHandler(HistoryChangedHandler handler);
}
