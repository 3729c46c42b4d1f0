/// <summary>
/// The function editor's model, as PropertyMapBinder binds it: the apply and cancel commands and
/// the two text values.
/// </summary>
internal interface IFunctionEditorPresenter : IStyledControl
{
    IToggleControl ConnectCommand { get; }

    IToggleControl CancelCommand { get; }

    StringValue ServerName { get; }

    StringValue ConnectionString { get; }
}
