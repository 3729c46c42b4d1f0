/// <summary>
/// Opens help topic 580 through HelpLauncher and ignores the item and context.
/// </summary>
internal class OpenHelpCommand : IActionHandler
{
    public void Handle(IItem item, ActionContext context)
    {
        HelpLauncher.ShowTopicHelp(null, 580);
    }
}
