/// <summary>
/// Takes batch data, either as a single ShardInfo shard or as a whole IBatchEntry.
/// </summary>
internal interface IBatchSink
{
	void AddBatch(ShardInfo shard);

	void SetBatch(IBatchEntry entry);
}
