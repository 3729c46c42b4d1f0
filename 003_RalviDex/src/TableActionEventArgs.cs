/// <summary>
/// What the table editor view asks its presenter to do: take the selected index or the active
/// page from the view.
/// </summary>
public class TableActionEventArgs
{
	private readonly TableAction action;

	public TableActionEventArgs(TableAction action)
	{
		this.action = action;
	}

	public TableAction method_0()
	{
		return action;
	}
}
