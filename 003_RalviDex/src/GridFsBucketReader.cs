/*
 * Finds GridFS buckets among collections: a name prefix becomes a bucket only when both
 * "prefix.files" and "prefix.chunks" are present.
 */
using System;
using System.Collections.Generic;

internal class GridFsBucketReader : IRecordMapper
{
	public IEnumerable<GridFsBucketInfo> MapRecords(IEnumerable<CollectionInfo> collections)
	{
		var buckets = new List<GridFsBucketInfo>();
		var filesPrefixes = new List<string>();
		var chunksPrefixes = new List<string>();
		foreach (var collection in collections)
		{
			if (collection.GetName().EndsWith(".files"))
			{
				// The 6 and 7 are the lengths of ".files" and ".chunks". For example, "fs.files"
				// and "fs.chunks" both give "fs", which yields one bucket.
				var filesPrefix = collection.GetName().Substring(0, collection.GetName().Length - 6);
				filesPrefixes.Add(filesPrefix);
			}
			if (collection.GetName().EndsWith(".chunks"))
			{
				var chunksPrefix = collection.GetName().Substring(0, collection.GetName().Length - 7);
				chunksPrefixes.Add(chunksPrefix);
			}
		}
		foreach (var prefix in filesPrefixes)
		{
			if (chunksPrefixes.Find(name => name == prefix) != null)
			{
				var bucket = new GridFsBucketInfo(prefix);
				buckets.Add(bucket);
			}
		}
		return buckets;
	}
}
