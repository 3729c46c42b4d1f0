/*
 * Central service over stores. It creates, reads and saves ServerProfile settings, connects a
 * profile under a name to get an IUserStore, and disconnects stores. It finds stores by name,
 * finds entries by NamedReference, and lists all stores. It also creates, updates and deletes the
 * children of a document entry, such as functions, relations, columns, indexes and foreign keys,
 * plus store-level constraints.
 */
using System.Collections.Generic;

internal interface IStorageService : INodeView, ISchemaProvider
{
	void Register(INodeBase node);

	ServerProfile CreateSettings();

	ServerProfile GetSettings(IUserStore store);

	void SaveSettings(IUserStore store, ServerProfile settings);

	/// <summary>
	/// Connect takes both the settings and a name; Contains and FindEntry later look stores up by a
	/// name string.
	/// </summary>
	IUserStore Connect(ServerProfile settings, string name);

	void Disconnect(IUserStore store);

	bool Contains(string name);

	IUserStore FindEntry(string name);

	IDocumentEntry FindByReference(IUserStore store, NamedReference reference);

	void DeleteNode(IDocumentEntry entry);

	void RegisterPath(IUserStore store, string path);

	IUserEditor AddLink(IDocumentEntry entry, CollectionOptions3 options);

	void AddChild(IUserEditor editor);

	/// <summary>
	/// Of the two InsertNode forms, this one takes a name and returns a new IUserEditor, and the
	/// next one takes an existing editor.
	/// </summary>
	IUserEditor InsertNode(IDocumentEntry entry, string name);

	void InsertNode(IDocumentEntry entry, IUserEditor editor);

	void RenameNode(IUserEditor editor, string name, bool overwrite);

	ICollectionHandle CreateFunction(IDocumentEntry entry, ScriptDocument script);

	void DropFunction(ICollectionHandle function);

	IFolderView CreateRelation(IDocumentEntry entry, DocumentBase document);

	void UpdateRelation(IFolderView view, DocumentBase document);

	void DeleteRelation(IFolderView view);

	IBindable6 CreateColumn(IDocumentEntry entry, TaggedItem item);

	void UpdateColumn(IBindable6 column, TaggedItem item);

	void DeleteColumn(IBindable6 column);

	IGridNodeView CreateIndex(IDocumentEntry entry, RoleDocument document);

	void UpdateIndex(IGridNodeView view, RoleDocument document);

	void DeleteIndex(IGridNodeView view);

	/// <summary>
	/// Takes an IUserStore where the neighbouring Create methods take an IDocumentEntry.
	/// </summary>
	INodeView2 CreateConstraint(IUserStore store, DocumentQuery query);

	void DeleteConstraint(INodeView2 view);

	void UpdateConstraint(INodeView2 view, DocumentQuery query);

	BindingNode CreateForeignKey(IDocumentEntry entry, ScriptBuilder builder);

	/// <summary>
	/// Takes only the node, with no new ScriptBuilder, unlike CreateForeignKey.
	/// </summary>
	void UpdateForeignKey(BindingNode node);

	IEnumerable<IUserStore> Items2();

	AppConfiguration Host();
}
