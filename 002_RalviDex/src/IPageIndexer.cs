/// <summary>
/// Indexes an IUserEditor under a given name.
/// </summary>
internal interface IPageIndexer
{
	void Index(IUserEditor editor, string name);
}
