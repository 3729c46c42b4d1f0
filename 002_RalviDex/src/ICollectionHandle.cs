/*
 * Handle on a node that exposes its MongoDB BsonDocument collection, full name and script info.
 */
using MongoDB.Bson;
using MongoDB.Driver;

internal interface ICollectionHandle : INodeBase, IPageEntryProvider
{
	IMongoCollection<BsonDocument> GetMongoCollection();

	string GetFullName();

	ScriptDocument GetCollectionInfo();
}
