/// <summary>
/// Owned tree node that returns a GridFsBucket for storage and reports whether that storage is
/// available.
/// </summary>
internal interface IStorageProvider : ITreeNode, IOwned
{
	GridFsBucket Storage();

	bool IsAvailable();
}
