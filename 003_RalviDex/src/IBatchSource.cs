/*
 * Returns batches as a concrete List of ShardInfo rather than as a read-only sequence.
 */
using System.Collections.Generic;

internal interface IBatchSource
{
	List<ShardInfo> GetBatches();
}
