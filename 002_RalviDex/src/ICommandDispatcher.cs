/// <summary>
/// Contract taking an editor, a command string and an async handler in one Dispatch call.
/// </summary>
internal interface ICommandDispatcher
{
    void Dispatch(IUserEditor editor, string command, IAsyncHandler handler);
}
