/// <summary>
/// Binds an IIndexView to an ICursorControl through BindItem.
/// </summary>
internal interface IPageSaver
{
	void BindItem(IIndexView view, ICursorControl cursor);
}
