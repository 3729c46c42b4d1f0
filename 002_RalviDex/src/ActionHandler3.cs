/*
 * Menu action that ignores the node and menu it is given and opens the target named by the
 * settings title through ProcessHelper.OpenTarget.
 */
using System;

internal sealed class ActionHandler4 : IPageMapper
{
    private readonly ISettingsProvider settings;

    public ActionHandler4(ISettingsProvider settings)
    {
        if (settings == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413034));
        }
        this.settings = settings;
    }

    public void MapRecord(INodeBase node, MenuNode menu)
    {
        ProcessHelper.OpenTarget(settings.GetTitle());
    }
}
