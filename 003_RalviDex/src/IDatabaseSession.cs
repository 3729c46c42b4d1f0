/*
 * Describes a database session node that also acts as a processor controller and an event source
 * provider. It finds and creates BSON documents, returns typed MongoCollection objects, stores
 * named values and streams, and creates object ids for named files. It also keeps six item
 * collections: collections, sorts, records, keys, types and indexes. Each has a Get method that
 * takes its settings object, plus some mix of add, update and remove.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System.Collections.Generic;
using System.IO;

internal interface IDatabaseSession : ITreeNode, IProcessorController, IEventSourceProvider
{
	BsonDocument FindDocument(BsonDocument query);

	BsonDocument NewDocument();

	ICollectionStore GetCollectionSet(CollectionOptions options);

	void AddCollectionSet(ICollectionStore collection);

	void RemoveCollectionSet(ICollectionStore collection);

	ICollectionStore GetCollectionRef(CollectionOptions options);

	/// <summary>
	/// T sets the document type of the MongoCollection that is returned for the given name.
	/// </summary>
	MongoCollection<T> GetCollection<T>(string name);

	void SetCollectionFlag(ICollectionStore collection, string name, bool value);

	void UpdateCollection(ICollectionStore collection, BsonDocument document, LocaleOption locale, ChangeType changeType);

	ICollectionHandle GetIndexSet(ViewProperties view);

	void RemoveIndexSet(ICollectionHandle handle);

	void SetDocumentValue(string name, BsonValue value);

	void SetDocumentStream(string name, BsonValue value, Stream stream);

	/// <summary>
	/// The alias defaults to an empty string, so callers may pass only the file name, bucket name
	/// and content type.
	/// </summary>
	BsonObjectId CreateObjectId(string fileName, string bucketName, string contentType, string alias = "");

	IEnumerable<BsonDocument> ListDocuments(string name);

	BsonDocument FindById(string name, BsonObjectId id);

	IFilterHandle GetRecordSet(UserBase user);

	void AddRecordSet(IFilterHandle filter);

	void UpdateRecordSet(IFilterHandle filter, UserBase user);

	IDocumentRef GetTypeMap(FunctionProperties function);

	void AddTypeMap(IDocumentRef document);

	void UpdateTypeMap(IDocumentRef document, FunctionProperties function);

	IEntityCriteria GetKeySet(RoleDefinition role);

	void UpdateKeySet(IEntityCriteria criteria, RoleDefinition role);

	void RemoveKeySet(IEntityCriteria criteria);

	IStorageProvider GetSortSet(GridFsBucket bucket);

	void RemoveSortSet(IStorageProvider storage);

	NamedValue Session
	{
		get;
	}

	IDocumentEntity Connection
	{
		get;
	}

	/// <summary>
	/// IsOpen is the only property here with a setter; all the others are read-only.
	/// </summary>
	bool IsOpen
	{
		get;
		set;
	}

	bool IsReadOnly2
	{
		get;
	}

	/// <summary>
	/// The element type of each collection property matches the return type of one Get method
	/// above; for example, Indexes holds ICollectionHandle, the type GetIndexSet returns.
	/// </summary>
	ItemCollection5<ICollectionStore> Collections
	{
		get;
	}

	ItemCollection5<IStorageProvider> Sorts
	{
		get;
	}

	ItemCollection5<IFilterHandle> Records
	{
		get;
	}

	ItemCollection5<IEntityCriteria> Keys
	{
		get;
	}

	ItemCollection5<IDocumentRef> Types
	{
		get;
	}

	ItemCollection5<ICollectionHandle> Indexes
	{
		get;
	}
}
