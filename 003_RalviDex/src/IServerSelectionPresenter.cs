/// <summary>
/// The presenter ListBinder: its model (IHighlightStyle) and its view (IKeyBindings).
/// </summary>
internal interface IServerSelectionPresenter : IProvider<IHighlightStyle, IKeyBindings>
{
}
