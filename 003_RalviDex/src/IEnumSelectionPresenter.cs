/// <summary>
/// The presenter EnumSelectionPresenter: its model (IQueryPlan) and its view (IWorkspaceOptions).
/// </summary>
internal interface IEnumSelectionPresenter : IPairedSource<IQueryPlan, IWorkspaceOptions>
{
}
