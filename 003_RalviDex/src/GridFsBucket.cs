/*
 * Derives a bucket's two GridFS collection names, name.files and name.chunks, from its name.
 */
using MongoDB.Driver;
using MongoDB.Driver.GridFS;

internal class GridFsBucket : NamedItem
{
	internal GridFsBucket(string name) : base(name)
	{
	}

	public string FilesCollectionName()
	{
		return base.GetName() + ".files";
	}

	public string ChunksCollectionName()
	{
		return base.GetName() + ".chunks";
	}
}
