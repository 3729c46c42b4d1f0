/// <summary>
/// A request to open a window again, kept in the recent pages list. Action names the kind of
/// window; IsSameAs tells whether two requests open the same window.
/// </summary>
public abstract class ActionRequest
{
	public abstract string Action { get; }

	public bool IsPinned { get; set; }

	public abstract bool IsSameAs(ActionRequest other);
}
