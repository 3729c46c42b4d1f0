/// <summary>
/// Action run on one named item of a collection.
/// </summary>
internal interface IEntityNamer
{
	void AssignName(IMongoStore collectionStore, string name);
}
