using System.Collections.Generic;

internal interface IIdCollector
{
	void CollectIds(IMongoRepository session, string collectionName, out IEnumerable<MongoDB.Bson.BsonObjectId> ids);
}
