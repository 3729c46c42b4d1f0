/// <summary>
/// View of the new-database dialog: the name editor and the OK button binding.
/// </summary>
internal interface IDatabaseListView : IAccessible
{
	ITextBinding DatabaseEditor { get; }

	IColumnView AcceptButton { get; }
}
