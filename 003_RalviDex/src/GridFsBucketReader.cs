using System;
using System.Collections.Generic;

/// <summary>
/// Pairs "X.files" and "X.chunks" collections into buckets named X. A bucket needs both
/// collections.
/// </summary>
internal class GridFsBucketReader : IRecordMapper
{
	public IEnumerable<GridFsBucketInfo> MapRecords(IEnumerable<CollectionInfo> collections)
	{
		var buckets = new List<GridFsBucketInfo>();
		var filesPrefixes = new List<string>();
		var chunksPrefixes = new List<string>();
		foreach (var collection in collections)
		{
			if (collection.method_1().EndsWith(".files"))
			{
				// 6 is the length of ".files", so "fs.files" gives the prefix "fs".
				var filesPrefix = collection.method_1().Substring(0, collection.method_1().Length - 6);
				filesPrefixes.Add(filesPrefix);
			}
			if (collection.method_1().EndsWith(".chunks"))
			{
				// 7 is the length of ".chunks", so "fs.chunks" gives "fs".
				var chunksPrefix = collection.method_1().Substring(0, collection.method_1().Length - 7);
				chunksPrefixes.Add(chunksPrefix);
			}
		}
		// Buckets come out in the order of the .files collections, and empty input gives an empty
		// list.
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
