/// <summary>
/// Single-member contract that returns the IMongoRepository owning the implementer;
/// ICollectionStore and IStorageProvider both extend it.
/// </summary>
internal interface IOwned
{
	IMongoRepository Owner();
}
