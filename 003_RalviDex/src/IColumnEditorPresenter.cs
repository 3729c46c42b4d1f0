/// <summary>
/// The presenter NotifyBinder: its model (ISendCommandModel) and its view (ISendCommandView).
/// </summary>
internal interface IColumnEditorPresenter : IPairedSource<ISendCommandModel, ISendCommandView>
{
}
