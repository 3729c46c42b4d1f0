/*
 * Deletes, adds and updates stored functions as documents in system.js, keyed by function name.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;
using System.Collections.Generic;

internal class FunctionWriter : IEntityLinker
{
	private readonly IDatabaseEngine databaseEngine;
	internal FunctionWriter(IDatabaseEngine databaseEngine)
	{
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.databaseEngine = databaseEngine;
	}
	public void Delete(IEntityBinding binding)
	{
		// The document is matched by the binding's Title, not by a ServerFunction.
		this.databaseEngine.GetCollection("system.js").Remove(BsonFilterFactory.EQ("_id", binding.Title));
	}
	public void Update(IEntityBinding binding, ServerFunction function)
	{
		this.Save(function, false);
	}
	public void Add(ServerFunction function)
	{
		this.Save(function, true);
	}
	private void Save(ServerFunction function, bool isNew)
	{
		MongoCollection<BsonDocument> mongoCollection = this.databaseEngine.GetCollection("system.js");
		BsonDocument bsonDocument = mongoCollection.FindOne(BsonFilterFactory.EQ("_id", function.GetName()));
		// Adding requires that no document with that name exists and updating requires that one
		// does; either mismatch throws before anything is written.
		if (isNew && bsonDocument != null)
		{
			throw new FunctionExistsException(function.GetName());
		}
		if (!isNew && bsonDocument == null)
		{
			throw new FunctionMissingException(function.GetName());
		}
		if (isNew)
		{
			bsonDocument = new BsonDocument
			{
				{
					"_id",
					function.GetName()
				}
			};
		}
		// Only value is set, so an updated document keeps its other fields; Save then writes the
		// whole document back by _id.
		bsonDocument["value"] = new BsonJavaScript(function.GetCode());
		mongoCollection.Save(bsonDocument);
	}
}
