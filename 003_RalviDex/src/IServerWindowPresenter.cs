/// <summary>
/// The presenter TextFieldBinder: its model (IThemedSurface) and its view (IDocumentSaver).
/// </summary>
internal interface IServerWindowPresenter : IPairedSource<IThemedSurface, IDocumentSaver>
{
}
