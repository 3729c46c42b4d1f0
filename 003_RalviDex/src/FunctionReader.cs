/*
 * Reads every stored server function from the system.js collection, taking the name from _id and
 * the code from the JavaScript stored in value.
 */
using System;
using MongoDB.Driver;
using System.Collections.Generic;

internal class FunctionReader : IEntityProvider
{
	private readonly IDatabaseEngine databaseEngine;
	internal FunctionReader(IDatabaseEngine databaseEngine)
	{
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.databaseEngine = databaseEngine;
	}
	public IEnumerable<ServerFunction> GetAll()
	{
		List<ServerFunction> list = new List<ServerFunction>();
		// Functions are added one by one, so when a query failure or one of the two Atlas
		// restriction errors is swallowed, the result holds the functions read before the error;
		// any other error propagates.
		try
		{
			foreach (MongoDB.Bson.BsonDocument current in this.databaseEngine.GetCollection("system.js").FindAll())
			{
				MongoDB.Bson.BsonElement idElement;
				current.TryGetElement("_id", out idElement);
				ServerFunction function = new ServerFunction(idElement.Value.AsString);
				MongoDB.Bson.BsonElement valueElement;
				current.TryGetElement("value", out valueElement);
				function.SetCode(valueElement.Value.AsBsonJavaScript.Code);
				list.Add(function);
			}
		}
		catch (MongoQueryException queryException)
		{
			if (!MongoErrorClassifier.IsQueryFailureCode(queryException))
			{
				throw;
			}
		}
		catch (MongoCommandException commandException)
		{
			if (!MongoErrorClassifier.IsAtlasTierQueryRestricted(commandException) && !MongoErrorClassifier.IsAtlasAdminRawQueryRestricted(commandException))
			{
				throw;
			}
		}
		return list;
	}
}
