/// <summary>
/// Declares a GetMembers enumeration of ReplicaMember values, alongside a ReplicaSetName string and
/// an int Version.
/// </summary>
internal interface IEntityCollection
{
	System.Collections.Generic.IEnumerable<ReplicaMember> GetMembers();

	[System.Runtime.CompilerServices.SpecialName]
	string ReplicaSetName();

	[System.Runtime.CompilerServices.SpecialName]
	int Version();
}
