/// <summary>
/// The presenter CompositePresenter: its model (IEntity) and its view (IEditableRange).
/// </summary>
internal interface IImportSqlModel : IPairedSource<IEntity, IEditableRange>
{
}
