/*
 * Finds GridFS buckets in a list of collections by stripping the suffixes and pairing the names.
 */
using System;
using System.Collections.Generic;

using MongoDB.Driver.GridFS;

internal class GridFsBucketFinder : IGridFsBucketFinder
{
	/// <summary>
	/// A bucket is reported only when both its .files and .chunks collections are present. If the
	/// same .files name occurs twice, the bucket is returned twice.
	/// </summary>
	public IEnumerable<GridFsBucket> FindGridFsBuckets(IEnumerable<CollectionOptions> collections)
	{
		List<GridFsBucket> buckets = new List<GridFsBucket>();
		List<string> fileNames = new List<string>();
		List<string> chunkNames = new List<string>();
		foreach (CollectionOptions collection in collections)
		{
			if (collection.GetName().EndsWith(".files"))
			{
				// Six is the length of ".files", so "fs.files" becomes "fs". A collection named
				// just ".files" gives an empty bucket name.
				string fileName = collection.GetName().Substring(0, collection.GetName().Length - 6);
				fileNames.Add(fileName);
			}
			if (collection.GetName().EndsWith(".chunks"))
			{
				string chunkName = collection.GetName().Substring(0, collection.GetName().Length - 7);
				chunkNames.Add(chunkName);
			}
		}
		foreach (string name in fileNames)
		{
			GridFsBucketFinder.BucketNameMatcher matcher = new GridFsBucketFinder.BucketNameMatcher();
			matcher.BucketName = name;
			// Find returns null when no chunks name matches, so an unmatched files collection is
			// skipped.
			if (chunkNames.Find(new Predicate<string>(matcher.Matches)) != null)
			{
				GridFsBucket bucket = new GridFsBucket(matcher.BucketName);
				buckets.Add(bucket);
			}
		}
		return buckets;
	}

	private sealed class BucketNameMatcher
	{
		public string BucketName;

		internal bool Matches(string name)
		{
			return name == this.BucketName;
		}
	}
}
