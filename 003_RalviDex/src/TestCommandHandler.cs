/// <summary>
/// The handler registered for the "Test" command. No part holds its body, and the command's menu
/// item (TestMenuItem) reports IsSupported false, so no menu offers it; the handler runs nothing.
/// </summary>
internal class TestCommandHandler : IActionHandler
{
	public void Handle(IItem item, ActionContext context)
	{
	}
}
