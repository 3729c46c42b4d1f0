/// <summary>
/// Single Subscribe method taking an IUserStore and returning nothing.
/// </summary>
internal interface IRowSink
{
    void Subscribe(IUserStore store);
}
