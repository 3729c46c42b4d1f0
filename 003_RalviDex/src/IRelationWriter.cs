/*
 * Adds, sets or updates role relations, with a MongoDB WriteConcern passed in every call; this
 * alias lets the signatures name that type directly.
 */
using WriteConcern = MongoDB.Driver.WriteConcern;
internal interface IRelationWriter
{
	void AddRelation(RoleDefinition role, WriteConcern writeConcern);

	void SetRelation(IEntityCriteria criteria, WriteConcern writeConcern);

	void UpdateRelation(IEntityCriteria criteria, RoleDefinition role, WriteConcern writeConcern);
}
