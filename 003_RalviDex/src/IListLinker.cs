/// <summary>
/// Declares AddShard taking an IndexInfo and OnChanged taking an IListNode, whose GetShardInfo
/// returns the same type.
/// </summary>
internal interface IListLinker
{
	void AddShard(IndexInfo index);

	void OnChanged(IListNode node);
}
