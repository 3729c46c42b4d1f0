/// <summary>
/// An accessible view with settable name, visibility and enabled state, plus four text bindings.
/// </summary>
internal interface IServerLoginView : IAccessible
{
    void SetName(string name);

    void SetVisible(bool visible);

    void SetEnabled(bool enabled);

    ITextBinding Header { get; }

    ITextBinding Footer { get; }

    ITextBinding Body { get; }

    ITextBinding Sidebar { get; }
}
