/// <summary>
/// Extends IItem and IParentRef, so a node exposes GetServer, and adds GetShardInfo returning an
/// IndexInfo.
/// </summary>
public interface IListNode : IItem, IParentRef
{
	[System.Runtime.CompilerServices.SpecialName]
	IndexInfo GetShardInfo();
}
