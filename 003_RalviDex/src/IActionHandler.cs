/// <summary>
/// A command handler registered under its command name and run by the dispatcher for the item the
/// command was chosen on.
/// </summary>
public interface IActionHandler
{
	void Handle(IItem item, ActionContext context);
}
