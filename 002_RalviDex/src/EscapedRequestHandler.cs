using System;
using System.Windows.Forms;

internal sealed class EscapedRequestHandler : IPageMapper
{
    private readonly INodeView nodeView;
    private readonly ISettingsProvider settingsProvider;

    public EscapedRequestHandler(INodeView view, ISettingsProvider settings)
    {
        if (view == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399413086));

        if (settings == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399413067));

        nodeView = view;
        settingsProvider = settings;
    }

    public void MapRecord(INodeBase node, MenuNode menuNode)
    {
        // Strips three fixed substrings from the node's display text before use.
        string text = nodeView.Host().GetSubjectEn().Replace(StringLookup.GetString(-1399676280), string.Empty).Replace(StringLookup.GetString(-1399676272), string.Empty).Replace(StringLookup.GetString(-1399676288), string.Empty);
        // Escapes the cleaned text so it forms a single data segment appended to the configured
        // base address and separator.
        ProcessHelper.OpenTarget(settingsProvider.GetTheme() + StringLookup.GetString(-1399655821) + Uri.EscapeDataString(text));
    }
}
