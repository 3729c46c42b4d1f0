using System.Collections.Generic;

/// <summary>Picks the GridFS buckets out of a database's collections (GridFsBucketFinder).</summary>
internal interface IGridFsBucketFinder
{
	IEnumerable<GridFsBucket> FindGridFsBuckets(IEnumerable<CollectionOptions> collections);
}
