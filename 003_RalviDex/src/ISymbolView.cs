/// <summary>
/// Copy-data view; each binding mirrors a value of the copy-data settings.
/// </summary>
internal interface ISymbolView : ITimedOperation, IWidget
{
	ITaggable SourceDatabaseBinding();

	ITaggable SourceCollectionBinding();

	ITaggable TargetDatabaseBinding();

	ITaggable TargetCollectionBinding();

	ICheckBinding IncludeIndexesBinding();

	ICheckBinding DropExistingBinding();

	ICheckBinding CopyUsersBinding();

	ICheckBinding CopyRolesBinding();

	ICheckBinding UseQueryBinding();

	ICheckBinding UseProjectionBinding();

	ICheckBinding UseSortBinding();

	ICheckBinding UseLimitBinding();

	IScriptEditorBinding FilterTextBinding();

	ICheckBinding UseBatchBinding();

	/// <summary>
	/// Mode lists the choices for how copied documents are written.
	/// </summary>
	ITaggable ModeBinding();

	INumericBinding BatchSizeBinding();

	INumericBinding TimeoutBinding();

	ICheckBinding ContinueOnErrorBinding();

	ICheckBinding VerboseBinding();
}
