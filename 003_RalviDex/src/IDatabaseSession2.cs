using System.Collections.Generic;

/// <summary>
/// The registered servers and the explorer model (DatabaseExplorerPresenter): each create, update
/// or drop changes the owning node first and then reports the change to the tree.
/// </summary>
internal interface IDatabaseSession2 : IDocumentEditor
{
	void AttachContext(ITreeNode node);

	ConnectionProfile GetDocument();

	ConnectionProfile GetDocumentFor(IDocumentEntity entity);

	IDocumentEntity FindEntityByDocument(ConnectionProfile profile);

	void SetDocumentFor(IDocumentEntity entity, ConnectionProfile profile);

	void DetachEntity(IDocumentEntity entity);

	bool ContainsEntryName(string name);

	IDocumentEntity GetEntityByName(string name);

	void DropTable(ICollectionStore collection);

	ICollectionStore FindTable(IDatabaseSession database, string name);

	void SetTableVisibility(ICollectionStore collection, string name, bool replaceExisting);

	ICollectionHandle CreateColumnSet(IDatabaseSession database, ViewProperties properties);

	void DropColumnSet(ICollectionHandle handle);

	void RenameEntity(IDocumentEntity entity, string name);

	ICollectionStore CreateTable(IDatabaseSession database, CollectionOptions collectionOptions);

	IDatabaseSession CreateEntry(IDocumentEntity entity, NamedValue value);

	void RemoveEntry(IDatabaseSession database);

	IFilterHandle CreateIndex(IDatabaseSession database, UserBase user);

	void UpdateIndex(IFilterHandle handle, UserBase user);

	void DropIndex(IFilterHandle handle);

	IDocumentRef CreateView(IDatabaseSession database, FunctionProperties properties);

	void UpdateView(IDocumentRef document, FunctionProperties properties);

	void DropView(IDocumentRef document);

	IEntityCriteria CreateTrigger(IDatabaseSession database, RoleDefinition role);

	void UpdateTrigger(IEntityCriteria criteria, RoleDefinition role);

	void DropTrigger(IEntityCriteria criteria);

	IMappingEntry CreateProcedure(IDocumentEntity entity, ReplicaSetMember member);

	void UpdateProcedure(IMappingEntry mapping);

	void DropProcedure(IMappingEntry mapping, ReplicaSetMember member);

	IStorageProvider CreateSequence(IDatabaseSession database, GridFsBucket bucket);

	void DropSequence(IStorageProvider provider);

	IEnumerable<IDocumentEntity> GetEntities();

	ApplicationOptions GetMetadataSet();
}
