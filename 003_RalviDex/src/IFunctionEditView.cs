/// <summary>
/// The stored-function editor window: its two commands and its name and code editors
/// (FunctionEditorForm).
/// </summary>
internal interface IFunctionEditView : IWidget
{
	IActivatable ApplyCommand();

	IActivatable CancelCommand();

	ITextBinding NameBinding();

	IScriptEditorBinding CodeBinding();
}
