/*
 * Declares a tree of servers, databases and the nodes below them, with add, remove and in places
 * update or find calls for each kind. Every Add returns a typed node, and the matching Remove, and
 * Update where present, takes that same type back, so callers keep the returned reference. Server
 * lookups go by name, and the workspace also lists its servers and its ApplicationOptions.
 */
using System.Collections.Generic;

/// <summary>
/// Extends IWorkspaceBase, so it also carries Save, TryLoad, Initialize, action dispatch and the
/// StateChanged and RefreshRequested subscriptions.
/// </summary>
internal interface IWorkspace : IWorkspaceBase
{
	void RemoveItem(IItem item);

	/// <summary>
	/// This call takes no argument, while GetServerProperties reads the value for an existing
	/// server; AddServer and UpdateServer both take a ServerProperties value.
	/// </summary>
	ServerProperties CreateServerProperties();

	ServerProperties GetServerProperties(IServer server);

	void UpdateServer(IServer server, ServerProperties properties);

	IServer AddServer(ServerProperties properties);

	void RemoveServer(IServer server);

	/// <summary>
	/// ServerExists and FindNode both look a server up by name, and only FindNode returns the
	/// IServer itself.
	/// </summary>
	bool ServerExists(string name);

	IServer FindNode(string name);

	IMongoRepository AddDatabase(IServer server, ConnectionProperties properties);

	void RemoveDatabase(IMongoRepository database);

	/// <summary>
	/// Unlike AddDatabase, this takes just a server and a name and returns nothing.
	/// </summary>
	void OpenDatabase(IServer server, string name);

	IMongoStore AddCollection(IMongoRepository database, CollectionInfo collection);

	/// <summary>
	/// Adds the node of a collection that already exists on the server.
	/// </summary>
	void OpenCollection(IMongoRepository database, string name);

	void RemoveCollection(IMongoStore store);

	IMongoStore FindCollection(IMongoRepository database, string name);

	/// <summary>
	/// The existing IMongoStore gets the new name, and a dropTarget flag goes with it.
	/// </summary>
	void RenameCollection(IMongoStore store, string newName, bool dropTarget);

	IDocumentStore AddView(IMongoRepository database, ViewProperties view);

	void RemoveView(IDocumentStore store);

	/// <summary>
	/// Takes a UserDefinition and returns an IUserNode, the same pairing IOwnedLinker uses.
	/// </summary>
	IUserNode AddProcedure(IMongoRepository database, UserDefinition user);

	void UpdateProcedure(IUserNode node, UserDefinition user);

	void RemoveProcedure(IUserNode node);

	IEntityBinding AddFunction(IMongoRepository database, ServerFunction function);

	void UpdateFunction(IEntityBinding binding, ServerFunction function);

	void RemoveFunction(IEntityBinding binding);

	IDatabaseSource AddSequence(IMongoRepository database, DatabaseRef reference);

	void UpdateSequence(IDatabaseSource source, DatabaseRef reference);

	void RemoveSequence(IDatabaseSource source);

	/// <summary>
	/// Sits under a server rather than a database, and takes a ReplicaMember, the type
	/// IEntityRelation works with.
	/// </summary>
	IEntityNode AddUser(IServer server, ReplicaMember member);

	void RemoveUser(IEntityNode node);

	void UpdateUser(IEntityNode node, ReplicaMember member);

	ISession2 AddRelationship(IMongoRepository database, GridFsBucketInfo bucket);

	void RemoveRelationship(ISession2 session);

	/// <summary>
	/// GetNodes enumerates the IServer roots that FindNode searches by name.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	IEnumerable<IServer> GetNodes();

	[System.Runtime.CompilerServices.SpecialName]
	ApplicationOptions GetOptions();
}
