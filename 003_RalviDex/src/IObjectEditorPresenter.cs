/// <summary>
/// The presenter PropertyMapBinder: its model (IConnectModel) and its view (IFunctionEditView).
/// </summary>
internal interface IObjectEditorPresenter : IPairedSource<IConnectModel, IFunctionEditView>
{
}
