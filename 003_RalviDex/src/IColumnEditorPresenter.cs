/// <summary>
/// The presenter NotifyBinder: its model (ISyntaxRules) and its view (IFileActions).
/// </summary>
internal interface IColumnEditorPresenter : IPairedSource<ISyntaxRules, IFileActions>
{
}
