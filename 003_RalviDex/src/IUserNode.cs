using RalviDex.Class;

/// <summary>
/// A user's tree node (UserNode): its definition, plus the title of any item (UserNode also lists IBindable2).
/// Written from UserNode's members; IDocumentNode.cs is the edit-document dialog, another interface.
/// </summary>
public interface IUserNode : IItem
{
	UserDefinition Definition { get; }

	/// <summary>The database whose users folder holds the node.</summary>
	IMongoRepository GetDatabase { get; }
	void UpdateDefinition(UserDefinition definition);
}
