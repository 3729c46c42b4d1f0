/// <summary>
/// Declares Bind and its counterpart Unbind, both taking an ITableView.
/// </summary>
internal interface IItemBinder
{
	void Bind(ITableView view);

	void Unbind(ITableView view);
}
