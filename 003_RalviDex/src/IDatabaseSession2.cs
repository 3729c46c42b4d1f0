using System.Collections.Generic;

/// <summary>
/// The registered servers and the explorer model (DatabaseExplorerPresenter): each create, update
/// or drop changes the owning node first and then reports the change to the tree.
/// </summary>
internal interface IDatabaseSession2 : IDocumentEditor5
{
	void AttachContext(ITreeNode node);

	ConnectionProfile GetDocument();

	ConnectionProfile GetDocumentFor(IServer entity);

	IServer FindEntityByDocument(ConnectionProfile profile);

	void SetDocumentFor(IServer entity, ConnectionProfile profile);

	void DetachEntity(IServer entity);

	bool ContainsEntryName(string name);

	IServer GetEntityByName(string name);

	void DropTable(IMongoStore collection);

	IMongoStore FindTable(IMongoRepository database, string name);

	void SetTableVisibility(IMongoStore collection, string name, bool replaceExisting);

	ICollectionHandle CreateColumnSet(IMongoRepository database, ViewProperties properties);

	void DropColumnSet(ICollectionHandle handle);

	void RenameEntity(IServer entity, string name);

	IMongoStore CreateTable(IMongoRepository database, CollectionOptions collectionOptions);

	IMongoRepository CreateEntry(IServer entity, NamedValue value);

	void RemoveEntry(IMongoRepository database);

	IFilterHandle CreateIndex(IMongoRepository database, UserBase user);

	void UpdateIndex(IFilterHandle handle, UserBase user);

	void DropIndex(IFilterHandle handle);

	IEntityBinding CreateView(IMongoRepository database, FunctionProperties properties);

	void UpdateView(IEntityBinding document, FunctionProperties properties);

	void DropView(IEntityBinding document);

	IEntityCriteria CreateTrigger(IMongoRepository database, RoleDefinition role);

	void UpdateTrigger(IEntityCriteria criteria, RoleDefinition role);

	void DropTrigger(IEntityCriteria criteria);

	IMappingEntry CreateProcedure(IServer entity, ReplicaSetMember member);

	void UpdateProcedure(IMappingEntry mapping);

	void DropProcedure(IMappingEntry mapping, ReplicaSetMember member);

	IStorageProvider CreateSequence(IMongoRepository database, GridFsBucket bucket);

	void DropSequence(IStorageProvider provider);

	IEnumerable<IServer> GetEntities();

	ApplicationOptions GetMetadataSet();
}
