/// <summary>
/// An editor page opened on a connection (SetOwner) or on a database (OnEntityReady); EditorTabManager
/// keeps one per tree node and shows it as a page.
/// </summary>
internal interface IEntityCollectionEvents : IEntityEvents, IColorSource
{
	void SetOwner(IServer entity);

	void OnEntityReady(IMongoRepository session);
}
