/// <summary>
/// The presenter PropertyMapBinder: its model (IFunctionEditorPresenter) and its view (IFunctionEditView).
/// </summary>
internal interface IObjectEditorPresenter : IPairedSource<IFunctionEditorPresenter, IFunctionEditView>
{
}
