/// <summary>
/// The stored-function editor window: its two commands and its name and code editors
/// (FunctionEditorForm).
/// </summary>
internal interface IFunctionEditView : IWidget
{
	IColumnView ApplyCommand();

	IColumnView CancelCommand();

	ITextBinding NameBinding();

	IScriptEditorBinding CodeBinding();
}
