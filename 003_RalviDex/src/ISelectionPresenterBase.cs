/// <summary>
/// The copy-database dialog's presenter (SelectionPresenter).
/// </summary>
internal interface ISelectionPresenterBase : IProvider<IConfigurable, IContentNode>
{
}
