/// <summary>
/// The presenter SummaryPresenter: its model (IDescribable) and its view (IRenameable).
/// </summary>
internal interface INotFreewarePresenter : IProvider<IDescribable, IRenameable>
{
}
