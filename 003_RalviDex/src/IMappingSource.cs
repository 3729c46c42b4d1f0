/*
 * Enumerates ReplicaSetMember mappings and reports a name and an int count.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IMappingSource
{
	IEnumerable<ReplicaSetMember> GetMappings();

	[SpecialName]
	string GetName();

	[SpecialName]
	int GetCount();
}
