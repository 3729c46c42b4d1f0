/// <summary>
/// A GridFS bucket found in a database: for a bucket "fs", the collections are "fs.files" and
/// "fs.chunks".
/// </summary>
public class GridFsBucketInfo : EntityBase
{
	internal GridFsBucketInfo(string name) : base(name)
	{
	}

	public string GetFilesCollectionName()
	{
		return GetName() + ".files";
	}

	public string GetChunksCollectionName()
	{
		return GetName() + ".chunks";
	}
}
