/*
 * Enumerates RoleDefinition relations as a sequence.
 */
using System.Collections.Generic;

internal interface IRelationSource
{
	IEnumerable<RoleDefinition> GetRelations();
}
