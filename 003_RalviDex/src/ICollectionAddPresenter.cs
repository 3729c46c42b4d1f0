/// <summary>
/// The presenter FilterBinding: its model (IFormControl) and its view (IToolbarState).
/// </summary>
internal interface ICollectionAddPresenter : IProvider<IFormControl, IToolbarState>
{
}
