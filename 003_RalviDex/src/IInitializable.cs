/// <summary>
/// Extends IGroupedItems with initialization from an IMongoStore, a string identifier, and option
/// and renderer settings.
/// </summary>
internal interface IInitializable : IGroupedItems
{
	void Initialize(IMongoStore store);

	string Identifier();

	ColorBrush Options();

	BoolSetting Renderer();
}
