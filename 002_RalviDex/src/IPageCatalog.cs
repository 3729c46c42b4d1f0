/// <summary>
/// Form layout that displays a content string and exposes a presenter view.
/// </summary>
internal interface IPageCatalog : IFormLayout
{
	void ShowContent(string content);

	IColumnView GetPresenter();
}
