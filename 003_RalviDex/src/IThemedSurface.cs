/// <summary>
/// A styled control given an IServer, with a theme name and two line events.
/// </summary>
internal interface IThemedSurface : IStyledControl
{
    void SetServer(IServer server);

    string Theme { get; }

    event StringHandler LineChanged;

    event StringArgHandler LineRemoved;
}
