/// <summary>
/// Declares Reconfigure from a ReplicaMember, and RemoveMember and ReplaceMember keyed by an
/// IEntityNode, whose GetMember returns that same type.
/// </summary>
internal interface IEntityRelation
{
	void Reconfigure(ReplicaMember member);

	void RemoveMember(IEntityNode node);

	void ReplaceMember(IEntityNode node, ReplicaMember member);
}
