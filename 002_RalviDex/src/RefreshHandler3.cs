/*
 * Handles every MapRecord call by running Initialize on the wrapped command, ignoring node and
 * item; a null command is rejected at construction.
 */
using System;

internal sealed class RefreshHandler3 : IPageMapper
{
    private readonly CommandBase3 _command;

    public RefreshHandler3(CommandBase3 command)
    {
        _command = command ?? throw new ArgumentNullException(StringLookup.GetString(-1399414520));
    }

    public void MapRecord(INodeBase node, MenuNode item)
    {
        _command.Initialize();
    }
}
