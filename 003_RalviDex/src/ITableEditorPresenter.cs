/// <summary>
/// The presenter FilterBinder: its model (IRenderContext) and its view (IDialogForm).
/// </summary>
internal interface ITableEditorPresenter : IPairedSource<IRenderContext, IDialogForm>
{
}
