/// <summary>
/// Creates, updates and drops users through their document nodes.
/// </summary>
internal interface IOwnedLinker
{
	void CreateUser(UserDefinition user);

	void DropUser(IDocumentNode node);

	void UpdateUser(IDocumentNode node, UserDefinition user);
}
