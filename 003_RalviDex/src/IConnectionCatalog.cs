/// <summary>
/// The server connection editor's presenter (DetailPresenter): its model and its form.
/// </summary>
internal interface IConnectionCatalog : IProvider<IDocumentSettings, IEditorSession>
{
}
