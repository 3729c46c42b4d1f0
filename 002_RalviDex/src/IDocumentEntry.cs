/*
 * Database-level node that runs raw commands and reads stats. It creates, attaches, renames, drops
 * and reconfigures collection editors, and manages functions, relations, rules, views and
 * foreign-key bindings. It can also delete or download files by collection name and id, create an
 * index, and fetch documents synchronously, asynchronously with paging, or one at a time by
 * ObjectId. It can also report and change its privileged flag, and lists each kind of child in its
 * own named collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

internal interface IDocumentEntry : INodeBase, Account, IFieldProvider, IIndexProvider
{
	BsonDocument RunCommand(BsonDocument command);

	BsonDocument GetStats();

	/// <summary>
	/// Unlike CreateDocument, this overload also takes a NamedItemCollection2 of IDatabaseAware
	/// items along with the options.
	/// </summary>
	IUserEditor RegisterDocument(CollectionOptions3 options, NamedItemCollection2<IDatabaseAware> items);

	void RemoveDocumentEntry(IUserEditor editor);

	void DropDocument(IUserEditor editor);

	IUserEditor CreateDocument(CollectionOptions3 options);

	void AttachDocument(IUserEditor editor);

	IMongoCollection<T> GetCollection<T>(string collectionName);

	void RenameDocument(IUserEditor editor, string name, bool overwrite);

	void UpdateDocumentOptions(IUserEditor editor, BsonDocument validator, ValidationMode mode, LogLevel3 level);

	ICollectionHandle CreateFunction(ScriptDocument script);

	void DropFunction(ICollectionHandle function);

	void DeleteFile(string collectionName, BsonValue id);

	/// <summary>
	/// Writes the file's content into a Stream that the caller supplies.
	/// </summary>
	void DownloadFile(string collectionName, BsonValue id, Stream destination);

	BsonObjectId CreateIndex(string collection, string path, string collectionName, string oid);

	IEnumerable<BsonDocument> FindMany(string collectionName);

	/// <summary>
	/// Async overload: the query and sortBy are BsonDocuments, skip and limit are integer counts,
	/// and the CancellationToken lets the caller abandon the wait.
	/// </summary>
	Task<IEnumerable<BsonDocument>> FindMany
		(
			string collectionName,
			BsonDocument query,
			BsonDocument sortBy,
			int skip,
			int limit,
			CancellationToken cancel
		);

	BsonDocument GetBsonDocument(string collectionName, BsonObjectId id);

	IFolderView CreateRelation(DocumentBase document);

	void DeleteRelation(IFolderView view);

	void UpdateRelation(IFolderView view, DocumentBase document);

	IFolderView FindRelation(string name);

	IBindable6 CreateRule(TaggedItem item);

	void DropRule(IBindable6 rule);

	void UpdateRule(IBindable6 rule, TaggedItem item);

	IGridNodeView CreateView(RoleDocument document);

	void UpdateView(IGridNodeView view, RoleDocument document);

	void DropView(IGridNodeView view);

	IGridNodeView FindView(string name);

	BindingNode CreateForeignKey(ScriptBuilder builder);

	void DropBinding(BindingNode node);

	NamedReference GetReference();

	IUserStore GetClusterSettings();

	bool IsPrivileged();

	void SetPrivileged(bool value);

	bool IsSystemCollection();

	/// <summary>
	/// Each Get method from here on returns a NamedItemCollection2 holding one kind of child node.
	/// </summary>
	NamedItemCollection2<IUserEditor> GetDocuments();

	NamedItemCollection2<BindingNode> GetBindings();

	NamedItemCollection2<IFolderView> GetTriggers();

	NamedItemCollection2<IGridNodeView> GetViews();

	NamedItemCollection2<IBindable6> GetRules();

	NamedItemCollection2<ICollectionHandle> GetFunctions();
}
