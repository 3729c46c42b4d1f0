/// <summary>
/// The function editor's model, as PropertyMapBinder binds it: the apply and cancel commands and
/// the two text values; the open handlers give it a database (new function) or a function (edit).
/// </summary>
internal interface IFunctionEditorPresenter : IStyledControl
{
    IToggleControl ConnectCommand { get; }

    IToggleControl CancelCommand { get; }

    StringValue ServerName { get; }

    StringValue ConnectionString { get; }

    void SetDatabase(IMongoRepository database);

    void SetFunction(IEntityBinding function);

    void AddSaved(EntityBindingHandler handler);

    void RemoveSaved(EntityBindingHandler handler);
}
