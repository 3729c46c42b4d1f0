/// <summary>
/// Loads an existing user into the user editor.
/// </summary>
internal partial interface ISchemaReader
{
	void AddItemRef(IFolderView item);
}
