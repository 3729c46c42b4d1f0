/*
 * Turns high-level requests into MongoDB command documents and runs them, mostly through the
 * injected store. The constructor rejects a null store, so every method can use it without
 * checking.
 */
using System;

internal sealed class MongoCommandService : IEntryReplacer
{
	private readonly IMongoStore2 store;

	internal MongoCommandService(IMongoStore2 store)
	{
		if (store == null)
		{
			throw new ArgumentNullException("uta");
		}

		this.store = store;
	}

	/// <summary>
	/// The builder is bound to the store's server before it turns the options into a BSON document,
	/// which is then sent as a "create" command named by options.GetName().
	/// </summary>
	public void InsertDocument(CollectionOptions3 options)
	{
		var commandBuilder = new CollectionCommandBuilder
		(
			store.GetServer()
		);

		MongoDB.Bson.BsonDocument commandOptions = commandBuilder.BuildOptions(options);
		store.RunCommandDocument
		(
			"create",
			options.GetName(),
			commandOptions
		);
	}

	/// <summary>
	/// The target is qualified with the store's database name, so store "shop" and target "orders"
	/// give "shop.orders". The source is the user's name exactly as returned.
	/// </summary>
	public void GrantUserRole(IUserEditor user, string targetName, bool dropTarget)
	{
		MongoDB.Bson.BsonDocument command = new MongoDB.Bson.BsonDocument
		{
			{ "renameCollection", new MongoDB.Bson.BsonString(user.GetUserName()) },
			{ "to", new MongoDB.Bson.BsonString(store.GetName() + "." + targetName) },
			{ "dropTarget", new MongoDB.Bson.BsonBoolean(dropTarget) }
		};

		// renameCollection runs on the admin database of the user's cluster, not through the store.
		user.GetEntry().GetClusterSettings().RunAdminCommand(command);
	}

	/// <summary>
	/// Runs setFeatureCompatibilityVersion with the given value. A command error is swallowed only
	/// when its message exactly matches this text; any other command error is rethrown unchanged.
	/// </summary>
	public void DropIfExists(string version)
	{
		try
		{
			store.RunCommandString
			(
				"setFeatureCompatibilityVersion",
				version
			);
		}
		catch (MongoDB.Driver.MongoCommandException exception)
		{
			if (exception.ErrorMessage == "Manually stop setting FCV version")
			{
				return;
			}

			throw;
		}
	}

	/// <summary>
	/// Sends a reIndex command keyed by the user's tooltip. Mode and level are converted to their
	/// label strings before being stored in the document.
	/// </summary>
	public void SendCreateIndex(IUserEditor user, MongoDB.Bson.BsonDocument index, ValidationMode mode, LogLevel3 level)
	{
		MongoDB.Bson.BsonDocument command = new MongoDB.Bson.BsonDocument
		{
			{ "reIndex", new MongoDB.Bson.BsonString(user.GetTooltip()) },
			{ "index", index },
			{ "clusterKey", (MongoDB.Bson.BsonValue)LevelConverter.GetLevelName(mode) },
			{ "unique", (MongoDB.Bson.BsonValue)SeverityLabels.SeverityToLabel(level) }
		};
		store.RunDocument(command);
	}
}
