/// <summary>
/// Widget that is activated and deactivated and shows data and log result strings. It exposes
/// bindings for the execute, load and save buttons, collection and output choices, a limit check
/// and number, the two names, six script editors and a document writer.
/// </summary>
internal interface IFolderNode : IWidget
{
	void Activate();

	void Deactivate();

	void ShowDataResult(string result);

	void ShowLogResult(string result);

	IColumnView GetExecuteBinding();

	IColumnView GetLoadBinding();

	IColumnView GetSaveBinding();

	ITaggable GetCollectionBinding();

	ICheckBinding GetUseLimitBinding();

	INumericBinding GetLimitBinding();

	ITaggable GetOutputBinding();

	ITextBinding GetCollectionNameBinding();

	ITextBinding GetDatabaseNameBinding();

	IScriptEditorBinding GetMapScriptBinding();

	IScriptEditorBinding GetReduceScriptBinding();

	IScriptEditorBinding GetFinalizationScriptBinding();

	IScriptEditorBinding GetQueryScriptBinding();

	IScriptEditorBinding GetScopeScriptBinding();

	IScriptEditorBinding GetSortScriptBinding();

	IDocumentWriter GetDataViewer();
}
