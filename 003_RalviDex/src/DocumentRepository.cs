/*
 * Reads documents from named MongoDB collections through the database engine: all documents in a
 * collection, or one document by its object id.
 */
using System;
using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Driver;

internal class DocumentRepository : IDocumentRepository
{
	private readonly IMongoRepository database;

	private readonly IDatabaseEngine databaseEngine;

	/// <summary>
	/// Both dependencies are checked here, so the methods below never meet a null field.
	/// </summary>
	internal DocumentRepository(IMongoRepository database, IDatabaseEngine databaseEngine)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.database = database;
		this.databaseEngine = databaseEngine;
	}

	public IEnumerable<BsonDocument> FindAll(string collectionName)
	{
		return this.databaseEngine.GetCollection(collectionName).FindAll();
	}

	public BsonDocument FindById(string collectionName, BsonObjectId id)
	{
		return this.databaseEngine.GetCollection(collectionName).FindOneById(id);
	}
}
