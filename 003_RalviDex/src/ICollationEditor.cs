/// <summary>
/// The option editors a document sink's settings are bound to (ModelViewBinder.CopyValues): list
/// choices as ITaggable, switches as ICheckBinding.
/// </summary>
internal interface ICollationEditor
{
	ITaggable NameOptionsBox();

	ITaggable RefreshSecondsBox();

	ICheckBinding LocksEnabledCheck();

	ITaggable OutputFormatBox();

	ICheckBinding SelectAllCheck();

	ITaggable SortFieldBox();

	ITaggable EncodingModeBox();

	ICheckBinding HideEmptyCheck();

	ICheckBinding VerboseCheck();
}
