/// <summary>
/// A custom role's node under its database (RoleNode): the role definition it shows, replaced in
/// place by SetCriteria.
/// </summary>
internal interface IEntityCriteria : ITreeNode, IOwned
{
	RoleDefinition Criteria { get; }

	void SetCriteria(RoleDefinition role);
}
