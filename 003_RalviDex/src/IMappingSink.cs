/// <summary>
/// Adds a ReplicaSetMember mapping, sets an entry, or updates an entry with a member.
/// </summary>
internal interface IMappingSink
{
	void AddMapping(ReplicaSetMember member);

	void SetMapping(IMappingEntry entry);

	void UpdateMapping(IMappingEntry entry, ReplicaSetMember member);
}
