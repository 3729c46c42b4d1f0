/*
 * Maps a menu item by casting the node to IPageReader and passing it to the command's Rename,
 * which throws InvalidCastException for other nodes; menuNode is unused.
 */
using System;

internal sealed class ForwardingHandler : IPageMapper {
    private readonly CommandBase3 command;

    public ForwardingHandler(CommandBase3 command) {
        this.command = command ?? throw new ArgumentNullException(StringLookup.GetString(-1399414468));
    }

    public void MapRecord(INodeBase node, MenuNode menuNode) {
        command.Rename((IPageReader)node);
    }
}
