/// <summary>
/// Carries what the table editor view changed: the selected index or the active page.
/// </summary>
public class TableActionEventArgs
{
	private readonly TableAction action;

	public TableActionEventArgs(TableAction action)
	{
		this.action = action;
	}

	public TableAction Kind()
	{
		return action;
	}
}
