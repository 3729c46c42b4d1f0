/// <summary>
/// Declares CreateUser from a UserDefinition, DropUser by IUserNode, and UpdateUser taking the node
/// and its new UserDefinition.
/// </summary>
internal interface IOwnedLinker
{
	void CreateUser(UserDefinition user);

	void DropUser(IUserNode node);

	void UpdateUser(IUserNode node, UserDefinition user);
}
