/*
 * Ignores both arguments and shows a help topic through HelpLauncher with a null first argument.
 */
namespace RalviDex;
internal sealed class NoOpHandler : IPageMapper
{
    public NoOpHandler()
    {
    }
    public void MapRecord(INodeBase node, MenuNode menu)
    {
        HelpLauncher.ShowTopicHelp(null, 580);
    }
}
