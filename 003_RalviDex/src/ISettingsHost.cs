/// <summary>
/// Accessible view exposing command, view-name, pipeline, source-collection and collation bindings.
/// </summary>
internal interface ISettingsHost : IAccessible
{
	IColumnView GetCommandBinding();

	ITextBinding GetViewNameBinding();

	IScriptEditorBinding GetPipelineBinding();

	ITaggable GetSourceCollectionBinding();

	ICollationEditor GetCollationEditor();
}
