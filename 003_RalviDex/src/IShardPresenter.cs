/// <summary>
/// The mongotop window's presenter (ItemListPresenter).
/// </summary>
internal interface IShardPresenter : IPairedSource<IFreewareFeatureAware, IReportView>
{
}
