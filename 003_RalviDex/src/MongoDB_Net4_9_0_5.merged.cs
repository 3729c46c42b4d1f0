/*
 * Reads users, collections and indexes from a MongoDB database, and turns connection settings into
 * a configuration node for a tree-based admin tool. UserItem wraps one UserBase as a tree node,
 * builds its context menu and produces create, update or drop shell scripts for it. IndexLister,
 * CollectionLister2 and UserLister3 each hold one IDatabase and use server version checks to
 * choose their sources: system.indexes plus collstats, system.namespaces with listCollections as a
 * fallback, and one of three user formats. Each listing call fills a fresh list, so the listers
 * share no state beyond their database. ConnectionSettingsMapper copies topology, hosts,
 * credentials, TLS and timeouts from MongoConnectionSettings into an IConfigurationNode.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Collections;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Drawing;
/// <summary>
/// Tree node for one database user, where the wrapped UserBase serves as both the filter expression
/// and the settings object.
/// </summary>
internal class UserItem : DatabaseItemNode, IFilterHandle, ITreeNode, IOwned
{
	/// <summary>
	/// The three script names are used as menu command names and ids, and they are also the keys
	/// BuildPath matches; BuildPath and AddScriptCommands spell them as literals, so renaming one
	/// here means changing those places too.
	/// </summary>
	private const string CreateUserScript = "db.createUser";

	private const string UpdateUserScript = "db.updateUser";

	private const string DropUserScript = "db.dropUser";

	/// <summary>
	/// Shared by all instances and filled on the first read of Icon.
	/// </summary>
	private static Bitmap userIcon;

	/// <summary>
	/// Set once in the constructor and never replaced; SetFilterExpression copies into this object,
	/// so FilterExpression and GetSettings keep returning the same instance.
	/// </summary>
	private readonly UserBase user;

	public UserBase FilterExpression
	{
		get
		{
			return user;
		}
	}

	public override string Title
	{
		get
		{
			return user.GetName();
		}
	}

	public override Image Icon
	{
		get
		{
			// On the first call the icon is fetched from IconResources, and every later call
			// returns the cached bitmap.
			if (UserItem.userIcon == null)
			{
				UserItem.userIcon = IconResources.GetUserIcon();
			}
			return UserItem.userIcon;
		}
	}

	/// <summary>
	/// Rejects null, so every member can read user without a check; the "user" string and the
	/// session go to the base node.
	/// </summary>
	internal UserItem(UserBase properties, IMongoRepository session) : base("user", session)
	{
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		this.user = properties;
	}

	public void SetFilterExpression(UserBase filterExpression)
	{
		// Copies values into the existing object instead of swapping the reference, so anyone
		// already holding FilterExpression or GetSettings sees the update.
		this.user.CopyFrom(filterExpression);
	}

	public override NamedItem GetSettings()
	{
		return this.user;
	}

	/// <summary>
	/// Items appear in the order they are added; new and delete are always present, while edit is
	/// added only when the owner's server version passes IsAtLeast2_4.
	/// </summary>
	protected override InitWindowsMenu BuildMenu()
	{
		InitWindowsMenu menu = new InitWindowsMenu();
        menu.Add(new NewUserCommand());
		if (this.Owner().Server.ServerVersion.IsAtLeast2_4())
		{
            menu.Add(new EditUserCommand(this.Title)
			{
				IsEnabled = true
			});
		}
        menu.Add(new DeleteUsersCommand(this.Title));
		// Places the script submenu between delete and disconnect; for some users it adds nothing.
		this.AddScriptCommands(menu);
        menu.Add(new DisconnectMenuItem
		{
			IsVisible = true
		});
        menu.Add(new RefreshMenuItem());
        menu.Add(new NewConnectionCommand
		{
			IsVisible = true
		});
        menu.Add(new ShellTool2
		{
			IsVisible = true
		});
        menu.Add(new FileManagerTool());
        menu.Add(new MapReduceEditorTool());
		return menu;
	}

	/// <summary>
	/// Maps a script name to a ScriptKind: "db.createUser" gives const_0, "db.updateUser" gives
	/// const_1 and "db.dropUser" gives const_2. Any other string, null included, returns
	/// string.Empty without building a script.
	/// </summary>
	public override string BuildPath(string path)
	{
        UserScriptBuilder builder = new UserScriptBuilder();
		string result;
		if (!(path == "db.createUser"))
		{
			if (!(path == "db.updateUser"))
			{
				if (!(path == "db.dropUser"))
				{
					result = string.Empty;
					return result;
				}
				result = builder.BuildScript(this.FilterExpression, ScriptKind.const_2);
				return result;
			}
			else
			{
				result = builder.BuildScript(this.FilterExpression, ScriptKind.const_1);
			}
		}
		else
		{
			result = builder.BuildScript(this.FilterExpression, ScriptKind.const_0);
		}
		return result;
	}

	private void AddScriptCommands(InitWindowsMenu menu)
	{
		// Users whose UserType is const_0 get no script submenu.
		if (this.user.UserType() == ExistingUserKind.const_0)
		{
			return;
		}
        // Each command uses the script name as both its label and its id, and that is the string
        // BuildPath later receives and matches.
        menu.Add(new GenerateCommandMenuItem(new MenuCommand[]
		{
            new ScriptItemAsCommand("db.createUser", "db.createUser"),
            new ScriptItemAsCommand("db.updateUser", "db.updateUser"),
            new ScriptItemAsCommand("db.dropUser", "db.dropUser")
		}));
	}
}
/// <summary>
/// Lists a collection's indexes from system.indexes, and from collstats indexDetails as well when
/// the server passes IsAtLeast2_8.
/// </summary>
internal class IndexLister : IRecordLookup
{
	/// <summary>
	/// Holds one name so that List.Find can look up an index by exact, case-sensitive name.
	/// </summary>
	private sealed class IndexNameMatcher
	{
		public string Name;
		public IndexNameMatcher()
		{
		}
		internal bool Matches(IndexModel index)
		{
			return index.Name() == this.Name;
		}
	}

	private readonly IDatabase database;

	internal IndexLister(IDatabase databaseEngine)
	{
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.database = databaseEngine;
	}

	/// <summary>
	/// The order matters: system.indexes entries go in first, and ReadFromCollStats skips any name
	/// already present, so for a duplicate the system.indexes version is kept. The list is empty
	/// when neither source yields anything.
	/// </summary>
	public IEnumerable<IndexModel> FindRecords(IMongoStore collection)
	{
		List<IndexModel> list = new List<IndexModel>();
		this.ReadFromSystemIndexes(collection, list);
		if (this.database.ServerVersion().IsAtLeast2_8())
		{
			this.ReadFromCollStats(collection, list);
		}
		return list;
	}

	private void ReadFromSystemIndexes(IMongoStore collection, List<IndexModel> indexes)
	{
		MongoCollection<BsonDocument> mongoCollection = this.database.GetCollection("system.indexes");
		// The namespace is the database title, a dot and the collection title; for example "shop"
		// and "orders" give "shop.orders".
		IMongoQuery query = Query.EQ("ns", collection.GetDatabase.Title + "." + collection.Title);
		foreach (BsonDocument current in mongoCollection.Find(query))
		{
			IndexModel index = new IndexModel();
			// name, v and key are read without presence checks, so a document missing one of them,
			// or holding another BSON type, makes the read throw and ends the listing.
			index.SetName(current["name"].AsString);
			index.SetLimit(current["v"].AsInt32);
			// Each flag is false unless its key exists; Contains is checked before the indexer is
			// read.
			index.SetSparse(current.Contains("unique") && current["unique"].AsBoolean);
			index.SetUnique(current.Contains("dropDups") && current["dropDups"].AsBoolean);
			index.SetBackground(current.Contains("background") && current["background"].AsBoolean);
			index.SetEnabled(current.Contains("sparse") && current["sparse"].AsBoolean);
			BsonValue bsonValue;
			if (current.TryGetValue("textIndexVersion", out bsonValue) && (bsonValue.IsInt32 || bsonValue.IsInt64 || bsonValue.IsDouble))
			{
				index.TextOptions().SetVersion(bsonValue.ToInt32());
			}
			BsonValue bsonValue2;
			if (current.TryGetValue("default_language", out bsonValue2) && bsonValue2.IsString)
			{
				index.TextOptions().SetDefaultLanguage(bsonValue2.AsString);
			}
			BsonValue bsonValue3;
			if (current.TryGetValue("language_override", out bsonValue3) && bsonValue3.IsString)
			{
				index.TextOptions().SetLanguageOverride(bsonValue3.AsString);
			}
			BsonValue bsonValue4;
			if (current.TryGetValue("weights", out bsonValue4) && bsonValue4.IsBsonDocument)
			{
				index.TextOptions().SetWeights(bsonValue4.AsBsonDocument);
			}
			BsonValue bsonValue5;
			if (current.TryGetValue("bucketSize", out bsonValue5) && (bsonValue5.IsDouble || bsonValue5.IsNumeric))
			{
				index.ExpireAfter().SetBucketSize(bsonValue5.ToDouble());
			}
			BsonValue bsonValue6;
			if (current.TryGetValue("bits", out bsonValue6) && (bsonValue6.IsDouble || bsonValue6.IsNumeric))
			{
				index.GeoOptions().SetBits(bsonValue6.ToDouble());
			}
			BsonValue bsonValue7;
			if (current.TryGetValue("min", out bsonValue7) && (bsonValue7.IsDouble || bsonValue7.IsNumeric))
			{
				index.GeoOptions().SetMin(bsonValue7.ToDouble());
			}
			BsonValue bsonValue8;
			if (current.TryGetValue("max", out bsonValue8) && (bsonValue8.IsDouble || bsonValue8.IsNumeric))
			{
				index.GeoOptions().SetMax(bsonValue8.ToDouble());
			}
			BsonValue bsonValue9;
			if (current.TryGetValue("2dsphereIndexVersion", out bsonValue9) && (bsonValue9.IsInt32 || bsonValue9.IsInt64 || bsonValue9.IsDouble || bsonValue9.IsNumeric))
			{
				index.BitOptions().SetBits(bsonValue9.ToInt32());
			}
			// Keys are read after all options, from the required key document.
			IndexLister.AddKeys(current["key"].AsBsonDocument, index);
			indexes.Add(index);
		}
	}

	private static void AddKeys(IEnumerable<BsonElement> keys, IndexModel index)
	{
		// Every key element is added in document order. The index kind is set by the last key
		// whose formatted value matches a known type string. For example, {title:"text", ts:-1}
		// gives const_1 if -1 formats to none of the type strings.
		BsonConverter converter = new BsonConverter();
		foreach (BsonElement current in keys)
		{
			BsonElementEntry item = new BsonElementEntry(current);
			index.Keys().Add(item);
			IndexKind kind = IndexLister.ParseIndexKind(converter.FormatValue(current.Value));
			if (kind != IndexKind.const_0)
			{
				index.SetKind(kind);
			}
		}
	}

	private void ReadFromCollStats(IMongoStore collection, List<IndexModel> indexes)
	{
		BsonValue indexDetails;
		// IsAtLeast3_0 decides whether the collstats command is sent with indexDetails:true. A reply
		// without an indexDetails document adds nothing.
		if (!(this.database.ServerVersion().IsAtLeast3_0()
			? this.database.RunStringCommand("collstats", collection.Options.GetName(), new BsonDocument("indexDetails", new BsonBoolean(true)))
			: this.database.RunStringCommand("collstats", collection.Options.GetName())).TryGetValue("indexDetails", out indexDetails))
		{
			return;
		}
		// An indexDetails value that is not a document also adds nothing.
		if (!indexDetails.IsBsonDocument)
		{
			return;
		}
		foreach (BsonElement current in indexDetails.AsBsonDocument)
		{
			// A fresh matcher is made for each entry; its Name is used both for the duplicate
			// lookup and as the new index's name.
			IndexLister.IndexNameMatcher matcher = new IndexLister.IndexNameMatcher();
			if (!current.Value.IsBsonDocument)
			{
				continue;
			}
			matcher.Name = current.Name;
			BsonValue metadata;
			BsonValue infoObj;
			// The entry is skipped when its name is already listed, or when metadata.infoObj is
			// missing or is not a string.
			if (indexes.Find(new Predicate<IndexModel>(matcher.Matches)) != null || !current.Value.AsBsonDocument.TryGetValue("metadata", out metadata) || !metadata.IsBsonDocument || !metadata.AsBsonDocument.TryGetValue("infoObj", out infoObj) || !infoObj.IsString)
			{
				continue;
			}
			BsonDocument info;
			try
			{
				// infoObj holds the index spec as JSON text; any parse exception is swallowed and
				// the entry is skipped.
				info = BsonDocument.Parse(infoObj.AsString);
			}
			catch (Exception)
			{
				info = null;
			}
			if (info == null)
			{
				continue;
			}
			IndexModel index = new IndexModel();
			index.SetName(matcher.Name);
			BsonValue key;
			// An entry without a key document is dropped even though its model was already
			// created.
			if (!info.TryGetValue("key", out key) || !key.IsBsonDocument)
			{
				continue;
			}
			IndexLister.AddKeys(key.AsBsonDocument, index);
			// Each reader sets only the fields it finds with the expected BSON type and leaves the
			// rest at the IndexModel defaults.
			IndexLister.ReadBaseOptions(info, index);
			IndexLister.ReadTextOptions(info, index);
			IndexLister.ReadHaystackOptions(info, index);
			IndexLister.ReadGeoOptions(info, index);
			this.ReadPartialFilter(info, index);
			indexes.Add(index);
		}
	}

	/// <summary>
	/// In this collstats path only an Int32 bucketSize is accepted, unlike the system.indexes path,
	/// which takes any numeric type.
	/// </summary>
	private static void ReadHaystackOptions(BsonDocument document, IndexModel index)
	{
		BsonValue bsonValue;
		if (document.TryGetValue("bucketSize", out bsonValue) && bsonValue.IsInt32)
		{
			index.ExpireAfter().SetBucketSize(bsonValue.AsInt32);
		}
	}

	/// <summary>
	/// Only Int32 values are taken for min, max and bits here; doubles are ignored in this path.
	/// </summary>
	private static void ReadGeoOptions(BsonDocument document, IndexModel index)
	{
		BsonValue bsonValue;
		if (document.TryGetValue("min", out bsonValue) && bsonValue.IsInt32)
		{
			index.GeoOptions().SetMin(bsonValue.AsInt32);
		}
		BsonValue bsonValue2;
		if (document.TryGetValue("max", out bsonValue2) && bsonValue2.IsInt32)
		{
			index.GeoOptions().SetMax(bsonValue2.AsInt32);
		}
		BsonValue bsonValue3;
		if (document.TryGetValue("bits", out bsonValue3) && bsonValue3.IsInt32)
		{
			index.GeoOptions().SetBits(bsonValue3.AsInt32);
		}
	}

	private void ReadPartialFilter(BsonDocument document, IndexModel index)
	{
		// partialFilterExpression is read only when the server version is 3.2 or later.
		if (!this.database.ServerVersion().IsAtLeast3_2())
		{
			return;
		}
		BsonValue bsonValue;
		if (!document.TryGetValue("partialFilterExpression", out bsonValue))
		{
			return;
		}
		// A partialFilterExpression that is not a document is ignored.
		if (bsonValue.IsBsonDocument)
		{
			index.SetRaw(bsonValue.AsBsonDocument);
		}
	}

	/// <summary>
	/// Only true values set the flags; false or absent values leave the model's defaults in place.
	/// </summary>
	private static void ReadBaseOptions(BsonDocument document, IndexModel index)
	{
		BsonValue bsonValue;
		if (document.TryGetValue("v", out bsonValue) && bsonValue.IsInt32)
		{
			index.SetLimit(bsonValue.AsInt32);
		}
		BsonValue bsonValue2;
		if (document.TryGetValue("unique", out bsonValue2) && bsonValue2.IsBoolean && bsonValue2.AsBoolean)
		{
			index.SetSparse(true);
		}
		BsonValue bsonValue3;
		if (document.TryGetValue("sparse", out bsonValue3) && bsonValue3.IsBoolean && bsonValue3.AsBoolean)
		{
			index.SetEnabled(true);
		}
	}

	/// <summary>
	/// textIndexVersion is accepted when IsNumeric and is narrowed with ToInt32.
	/// </summary>
	private static void ReadTextOptions(BsonDocument document, IndexModel index)
	{
		BsonValue bsonValue;
		if (document.TryGetValue("weights", out bsonValue) && bsonValue.IsBsonDocument)
		{
			index.TextOptions().SetWeights(bsonValue.AsBsonDocument);
		}
		BsonValue bsonValue2;
		if (document.TryGetValue("default_language", out bsonValue2) && bsonValue2.IsString)
		{
			index.TextOptions().SetDefaultLanguage(bsonValue2.AsString);
		}
		BsonValue bsonValue3;
		if (document.TryGetValue("language_override", out bsonValue3) && bsonValue3.IsString)
		{
			index.TextOptions().SetLanguageOverride(bsonValue3.AsString);
		}
		BsonValue bsonValue4;
		if (document.TryGetValue("textIndexVersion", out bsonValue4) && bsonValue4.IsNumeric)
		{
			index.TextOptions().SetVersion(bsonValue4.ToInt32());
		}
	}

	/// <summary>
	/// Does an exact, case-sensitive match on five type strings. null or any other value gives
	/// const_0, which AddKeys treats as no special kind and does not apply.
	/// </summary>
	private static IndexKind ParseIndexKind(string type)
	{
		if (type != null)
		{
			if (type == "text")
			{
				return IndexKind.const_1;
			}
			if (type == "2d")
			{
				return IndexKind.const_5;
			}
			if (type == "hashed")
			{
				return IndexKind.const_3;
			}
			if (type == "2dsphere")
			{
				return IndexKind.const_6;
			}
			if (type == "geoHaystack")
			{
				return IndexKind.const_4;
			}
		}
		return IndexKind.const_0;
	}
}
/// <summary>
/// Lists the collection definitions of a database, reading system.namespaces first and falling back
/// to listCollections.
/// </summary>
internal class CollectionLister2 : IClassRegistry
{
	/// <summary>
	/// Used with List.Find to skip a collection whose exact name is already in the list.
	/// </summary>
	private sealed class CollectionNameMatcher
	{
		public string Name;
		public CollectionNameMatcher()
		{
		}
		internal bool Matches(CollectionOptions collection)
		{
			return collection.GetName() == this.Name;
		}
	}
	private readonly IDatabase database;

	internal CollectionLister2(IDatabase databaseEngine)
	{
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.database = databaseEngine;
	}

	/// <summary>
	/// An empty string means no name filter, both in GetCollections and in both readers.
	/// </summary>
	public IEnumerable<CollectionOptions> GetAllClasses()
	{
		return this.GetCollections(string.Empty);
	}

	/// <summary>
	/// Returns the first match or null. For a non-empty name the list holds at most one entry,
	/// because system.namespaces is read with FindOne and the fallback keeps only one exact,
	/// de-duplicated match.
	/// </summary>
	public CollectionOptions FindClass(string name)
	{
		List<CollectionOptions> list = this.GetCollections(name);
		CollectionOptions result;
		if (list.Count == 0)
		{
			result = null;
		}
		else
		{
			result = list[0];
		}
		return result;
	}

	private List<CollectionOptions> GetCollections(string name)
	{
		List<CollectionOptions> list = new List<CollectionOptions>();
		// Reading system.namespaces can fail with a MongoCommandException. The two error kinds
		// tested here are swallowed, leaving the list empty so that listCollections can take over;
		// every other command error propagates.
		try
		{
			this.ReadFromSystemNamespaces(name, list);
		}
		catch (MongoCommandException ex)
		{
			if (!MongoErrorCodes.IsAtlasQueryRestricted(ex))
			{
				if (!MongoErrorCodes.IsAtlasRawAdminRestricted(ex))
				{
					throw;
				}
			}
		}
		// listCollections is used only when system.namespaces gave nothing and the version passes
		// IsAtLeast2_8.
		if (list.Count == 0 && this.database.ServerVersion().IsAtLeast2_8())
		{
			this.ReadFromListCollections(name, list);
		}
		return list;
	}

	private void ReadFromSystemNamespaces(string name, List<CollectionOptions> collections)
	{
		MongoCollection<BsonDocument> mongoCollection = this.database.GetCollection("system.namespaces");
		IEnumerator<BsonDocument> enumerator;
		// An empty name reads every document. Otherwise FindOne looks up the full "database.name",
		// and the result is wrapped in a list so both branches share one loop.
		if (name == string.Empty)
		{
			enumerator = mongoCollection.FindAll().GetEnumerator();
		}
		else
		{
			BsonDocument bsonDocument = mongoCollection.FindOne(Query.EQ("name", this.database.DatabaseName() + "." + name));
			List<BsonDocument> list = new List<BsonDocument>();
			if (bsonDocument != null)
			{
				list.Add(bsonDocument);
			}
			enumerator = list.GetEnumerator();
		}
		while (enumerator.MoveNext())
		{
			BsonDocument current = enumerator.Current;
			CollectionOptions collection = this.ParseNamespace(current);
			// ParseNamespace returns null for other databases, and names containing "$" are
			// dropped.
			if (collection != null && !collection.GetName().Contains("$"))
			{
				collections.Add(collection);
			}
		}
	}

	private void ReadFromListCollections(string name, List<CollectionOptions> collections)
	{
        // {listCollections:1} is sent with no server-side filter; name filtering happens in the
        // loop below, and only the firstBatch array of the reply is walked.
        CommandDocument commandDocument = new CommandDocument
		{
			{
				"listCollections",
                1
			}
		};
		BsonValue bsonValue;
        if (this.database.ExecuteCommand(commandDocument).TryGetValue("cursor", out bsonValue) && bsonValue.IsBsonDocument)
		{
			BsonValue bsonValue2;
			if (bsonValue.AsBsonDocument.TryGetValue("firstBatch", out bsonValue2) && bsonValue2.IsBsonArray)
			{
				using (IEnumerator<BsonValue> enumerator = bsonValue2.AsBsonArray.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
					    CollectionLister2.CollectionNameMatcher matcher = new CollectionLister2.CollectionNameMatcher();
						BsonValue current = enumerator.Current;
                        BsonDocument bsonDocument = (BsonDocument)current;
                        if (bsonDocument != null)
                        {
                            BsonValue bsonValue3;
                            // An entry passes when its type is missing, is not a string, or is
                            // exactly "collection"; for example, an entry of type "view" is
                            // skipped.
                            if (!bsonDocument.TryGetValue("type", out bsonValue3) || !bsonValue3.IsString || !(bsonValue3.AsString != "collection"))
                            {
                                BsonValue bsonValue4;
                                if (bsonDocument.TryGetValue("name", out bsonValue4) && bsonValue4.IsString)
                                {
                                    matcher.Name = bsonValue4.AsString;
                                    // With an empty name every entry passes; otherwise only the
                                    // exact matching name does.
                                    if (!(name != string.Empty) || !(name != matcher.Name))
                                    {
                                        // Skips names already in the list.
                                        if (collections.Find(new Predicate<CollectionOptions>(matcher.Matches)) == null)
                                        {
                                            CollectionOptions collection = new CollectionOptions(matcher.Name);
                                            BsonValue bsonValue5;
                                            if (bsonDocument.TryGetValue("options", out bsonValue5) && bsonValue5.IsBsonDocument)
                                            {
                                                this.ReadOptions(bsonValue5.AsBsonDocument, collection);
                                            }
                                            collections.Add(collection);
                                        }
                                    }
                                }
                            }
                        }
                    }
				}
				return;
			}
			return;
		}
		else
		{
			return;
		}
	}

	private CollectionOptions ParseNamespace(BsonDocument document)
	{
		// Strips the database prefix: with database "shop", "shop.orders" becomes "orders", while
		// "other.orders" returns null.
		string text = this.database.DatabaseName() + ".";
		string asString = document["name"].AsString;
		if (!asString.StartsWith(text))
		{
			return null;
		}
		CollectionOptions collection = new CollectionOptions(asString.Substring(text.Length));
		BsonValue bsonValue;
		if (document.TryGetValue("options", out bsonValue) && bsonValue.IsBsonDocument)
		{
			this.ReadOptions(bsonValue.AsBsonDocument, collection);
		}
		return collection;
	}

	/// <summary>
	/// Each option is applied only when present with an accepted type. size takes Int32, Int64 or
	/// Double, and a double is truncated by the long cast, so 4096.9 becomes 4096. max takes only
	/// Int32 or Int64.
	/// </summary>
	private void ReadOptions(BsonDocument options, CollectionOptions collection)
	{
		BsonValue bsonValue;
		if (options.TryGetValue("capped", out bsonValue) && bsonValue.IsBoolean)
		{
			collection.SetIsCapped(bsonValue.AsBoolean);
		}
		BsonValue bsonValue2;
		if (options.TryGetValue("size", out bsonValue2))
		{
			if (bsonValue2.IsInt32)
			{
				collection.SetMaxSize(bsonValue2.AsInt32);
			}
			else
			{
				if (bsonValue2.IsInt64)
				{
					collection.SetMaxSize(bsonValue2.AsInt64);
				}
				else
				{
					if (bsonValue2.IsDouble)
					{
						collection.SetMaxSize((long)bsonValue2.AsDouble);
					}
				}
			}
		}
		BsonValue bsonValue3;
		if (options.TryGetValue("max", out bsonValue3))
		{
			if (bsonValue3.IsInt32)
			{
				collection.SetMaxCount(bsonValue3.AsInt32);
			}
			else
			{
				if (bsonValue3.IsInt64)
				{
					collection.SetMaxCount(bsonValue3.AsInt64);
				}
			}
		}
		BsonValue bsonValue4;
		if (options.TryGetValue("autoIndexId", out bsonValue4) && bsonValue4.IsBoolean)
		{
			collection.SetIsReadOnly(bsonValue4.AsBoolean);
		}
		BsonValue bsonValue5;
		if (options.TryGetValue("storageEngine", out bsonValue5) && bsonValue5.IsBsonDocument)
		{
			collection.SetValidator(bsonValue5.AsBsonDocument);
		}
		CollectionLister2.ReadValidation(options, collection);
		this.ReadCollation(options, collection);
	}

	/// <summary>
	/// validationLevel and validationAction are read only when a validator document is present;
	/// without one, both are ignored.
	/// </summary>
	private static void ReadValidation(BsonDocument options, CollectionOptions collection)
	{
		BsonValue bsonValue;
		if (options.TryGetValue("validator", out bsonValue) && bsonValue.IsBsonDocument)
		{
			collection.SetCollation(bsonValue.AsBsonDocument);
			BsonValue bsonValue2;
			if (options.TryGetValue("validationLevel", out bsonValue2) && bsonValue2.IsString)
			{
				collection.SetSortOrder(ValidationLevelConverter.FromModeName(bsonValue2.AsString));
			}
			BsonValue bsonValue3;
			if (options.TryGetValue("validationAction", out bsonValue3) && bsonValue3.IsString)
			{
				collection.SetCollectionType(LogLevelConverter.FromLevelName(bsonValue3.AsString));
			}
		}
	}

	private void ReadCollation(BsonDocument options, CollectionOptions collection)
	{
		// Collation is read only when the version passes SupportsRetryWrites. Each field is optional and
		// applied only when it has the expected BSON type.
		if (!this.database.ServerVersion().SupportsRetryWrites())
		{
			return;
		}
		BsonValue bsonValue;
		if (!options.TryGetValue("collation", out bsonValue) || !bsonValue.IsBsonDocument)
		{
			return;
		}
		BsonDocument asBsonDocument = bsonValue.AsBsonDocument;
		BsonValue bsonValue2;
		if (asBsonDocument.TryGetValue("locale", out bsonValue2) && bsonValue2.IsString)
		{
			collection.GetEncryptionSettings().SetLocale(bsonValue2.AsString);
		}
		BsonValue bsonValue3;
		if (asBsonDocument.TryGetValue("caseLevel", out bsonValue3) && bsonValue3.IsBoolean)
		{
			collection.GetEncryptionSettings().SetCaseLevel(bsonValue3.AsBoolean);
		}
		BsonValue bsonValue4;
		if (asBsonDocument.TryGetValue("caseFirst", out bsonValue4) && bsonValue4.IsString)
		{
			collection.GetEncryptionSettings().SetCaseFirst(CaseFirstConverter.FromName(bsonValue4.AsString));
		}
		BsonValue bsonValue5;
		// strength is accepted as any numeric type and is narrowed with ToInt32.
		if (asBsonDocument.TryGetValue("strength", out bsonValue5) && bsonValue5.IsNumeric)
		{
			collection.GetEncryptionSettings().SetStrength(bsonValue5.ToInt32());
		}
		BsonValue bsonValue6;
		if (asBsonDocument.TryGetValue("numericOrdering", out bsonValue6) && bsonValue6.IsBoolean)
		{
			collection.GetEncryptionSettings().SetNumericOrdering(bsonValue6.AsBoolean);
		}
		BsonValue bsonValue7;
		if (asBsonDocument.TryGetValue("alternate", out bsonValue7) && bsonValue7.IsString)
		{
			collection.GetEncryptionSettings().SetAlternate(CollationAlternateConverter.FromText(bsonValue7.AsString));
		}
		BsonValue bsonValue8;
		if (asBsonDocument.TryGetValue("maxVariable", out bsonValue8) && bsonValue8.IsString)
		{
			collection.GetEncryptionSettings().SetMaxVariable(CollationMaxVariableConverter.FromName(bsonValue8.AsString));
		}
		BsonValue bsonValue9;
		if (asBsonDocument.TryGetValue("normalization", out bsonValue9) && bsonValue9.IsBoolean)
		{
			collection.GetEncryptionSettings().SetNormalization(bsonValue9.AsBoolean);
		}
		BsonValue bsonValue10;
		if (asBsonDocument.TryGetValue("backwards", out bsonValue10) && bsonValue10.IsBoolean)
		{
			collection.GetEncryptionSettings().SetBackwards(bsonValue10.AsBoolean);
		}
	}
}
/// <summary>
/// Lists database users, reading from one of three sources chosen by server version.
/// </summary>
internal class UserLister3 : IRecordSource2
{
	private readonly IDatabase database;

	internal UserLister3(IDatabase databaseEngine)
	{
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.database = databaseEngine;
	}

	/// <summary>
	/// The version checks run in this order: IsAtLeast2_6 first, then IsAtLeast2_4, then the legacy format.
	/// Reordering them changes which format is read.
	/// </summary>
	public IEnumerable<UserBase> GetRecords()
	{
		List<UserBase> list = new List<UserBase>();
		if (this.database.ServerVersion().IsAtLeast2_6())
		{
			this.ReadUsersInfo(list);
		}
		else
		{
			if (this.database.ServerVersion().IsAtLeast2_4())
			{
				this.ReadRoleSetUsers(list);
			}
			else
			{
				this.ReadLegacyUsers(list);
			}
		}
		return list;
	}

	/// <summary>
	/// Every system.users document must carry string user and pwd fields; readOnly is optional but
	/// must be a boolean if present.
	/// </summary>
	private void ReadLegacyUsers(ICollection<UserBase> users)
	{
        foreach (BsonDocument current in this.database.GetCollection("system.users").FindAll())
		{
			ReadOnlyUser user = new ReadOnlyUser(current["user"].AsString);
			user.SetUserName(current["pwd"].AsString);
			BsonElement bsonElement;
			if (current.TryGetElement("readOnly", out bsonElement))
			{
				user.SetReadOnly(bsonElement.Value.AsBoolean);
			}
			users.Add(user);
		}
	}

	private void ReadRoleSetUsers(ICollection<UserBase> users)
	{
        foreach (BsonDocument current in this.database.GetCollection("system.users").FindAll())
		{
			// Only user is required in this format; userSource, pwd, roles and otherDBRoles are
			// each applied only when present.
			RoleSetUser user = new RoleSetUser(current["user"].AsString);
			BsonElement bsonElement;
			if (current.TryGetElement("userSource", out bsonElement))
			{
				user.SetUserSource(bsonElement.Value.AsString);
			}
			BsonElement bsonElement2;
			if (current.TryGetElement("pwd", out bsonElement2))
			{
				user.SetUserName(bsonElement2.Value.AsString);
			}
			BsonElement bsonElement3;
			if (current.TryGetElement("roles", out bsonElement3))
			{
				// Each role name is parsed to flags and OR-ed into the user's current roles; for
				// example, two role names leave the union of both flags set.
				foreach (BsonValue current2 in bsonElement3.Value.AsBsonArray)
				{
					RoleFlags role = RoleConverter.ParseRole(current2.AsString);
					user.SetRoles(user.GetRoles() | role);
				}
			}
			BsonElement bsonElement4;
			if (current.TryGetElement("otherDBRoles", out bsonElement4))
			{
				user.SetCustomData(bsonElement4.Value.AsBsonDocument);
			}
			users.Add(user);
		}
	}

	private void ReadUsersInfo(ICollection<UserBase> users)
	{
		BsonDocument query = new BsonDocument
		{
			{
				"usersInfo",
				1
			}
		};
		// Runs {usersInfo:1} against the database; the reply must hold a users array, or the cast
		// and indexer fail.
		BsonArray asBsonArray = (BsonArray)this.database.RunCommand(query)["users"];
		foreach (BsonDocument current in asBsonArray)
		{
		    DatabaseUser user = new DatabaseUser(current["user"].AsString, TextHelpers.IsExternalMarker(this.database.DatabaseName()));
		    BsonValue bsonValue;
		    if (current.TryGetValue("customData", out bsonValue))
		    {
		        // customData is converted to a BsonDocument; when it is absent, null is set
		        // explicitly.
		        user.SetCustomData(bsonValue.ToBsonDocument<BsonValue>(null, null, default(BsonSerializationArgs)));
		    }
		    else
		    {
		        user.SetCustomData(null);
		    }
		    BsonElement bsonElement;
		    if (current.TryGetElement("roles", out bsonElement))
		    {
		        foreach (BsonValue current2 in bsonElement.Value.AsBsonArray)
		        {
		            // A role given as a string is bound to the current database, and a role given
		            // as a document needs both role and db strings; roles of any other BSON type
		            // are skipped.
		            switch (current2.BsonType)
		            {
		                case BsonType.String:
		                    user.GetRoles().Add(new DatabaseRole(this.database.DatabaseName(), current2.AsString));
		                    break;
		                case BsonType.Document:
		                {
		                    BsonDocument asBsonDocument = current2.AsBsonDocument;
		                    string asString = asBsonDocument["role"].AsString;
		                    string asString2 = asBsonDocument["db"].AsString;
		                    user.GetRoles().Add(new DatabaseRole(asString2, asString));
		                    break;
		                }
		            }
		        }
		    }
		    users.Add(user);
		}
	}
}
/// <summary>
/// Converts a MongoConnectionSettings object into calls on an IConfigurationNode.
/// </summary>
internal static class ConnectionSettingsMapper
{
	/// <summary>
	/// The topology decides which host data is copied. An unknown kind throws before any setting is
	/// applied to the node.
	/// </summary>
	public static void ApplySettings(MongoConnectionSettings settings, IConfigurationNode node)
	{
		ClusterKind kind = settings.GetConnectionTopology();
		switch (kind)
		{
		case ClusterKind.Direct:
			node.SetClusterType(ClusterType.StandaloneHost);
			{
				ServerSettings2 server = ConnectionSettingsMapper.ToServerSettings(settings.GetPrimaryHost());
				node.ApplySettings(server);
				break;
			}
		case ClusterKind.Group:
			node.SetClusterType(ClusterType.ReplicaSet);
			// Every host is applied in enumeration order, then the replica set name and read
			// preference are set.
			foreach (ServerConfiguration current in settings.GetHosts())
			{
				ServerSettings2 server2 = ConnectionSettingsMapper.ToServerSettings(current);
				node.ApplySettings(server2);
			}
			node.SetReplicaSetName(settings.GetReplicaSetName());
			node.SetReadPreference(ConnectionSettingsMapper.ToReplicaSetPreference(settings.GetReadPreference()));
			break;
		case ClusterKind.Custom2:
			node.SetClusterType(ClusterType.ShardRouter);
			{
				ServerSettings2 server3 = ConnectionSettingsMapper.ToServerSettings(settings.GetPrimaryHost());
				node.ApplySettings(server3);
				break;
			}
		case ClusterKind.Stored:
			node.SetClusterType(ClusterType.MongoSrv);
			node.SetSrvAddress(settings.GetDatabaseName());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		node.SetAuthMechanism(ConnectionSettingsMapper.ToAuthMechanism(settings.GetAuthMechanism()));
		// Without credentials, the username and password are blanked and the authentication
		// database is left as the node already had it.
		if (settings.HasCredentials())
		{
			node.SetUserName(settings.GetUsername());
			node.SetPassword(settings.GetPassword());
			node.SetAuthenticationDatabase(settings.GetAuthSource());
		}
		else
		{
			node.SetUserName(string.Empty);
			node.SetPassword(string.Empty);
		}
		node.SetUseSsl(settings.GetUseSsl());
		node.SetSslPemKeyFile(settings.GetSslPemKeyFile());
		node.SetSslPemKeyPassword(settings.GetSslPemKeyPassword());
		node.SetSslCaFile(settings.GetSslCaFile());
		node.SetAllowInvalidCertificates(settings.GetAllowInvalidCertificates());
		node.SetLabel(settings.GetTag());
		node.SetConnectTimeout(settings.GetConnectTimeoutSeconds());
		node.SetMaxIdleTime(settings.GetMaxIdleTimeSeconds());
	}

	/// <summary>
	/// Maps each read preference mode to its matching replica set preference, one to one; any other
	/// value throws.
	/// </summary>
	private static ReplicaSetPreference ToReplicaSetPreference(ReadPreferenceMode replicaSetPreferenceMode)
	{
		switch (replicaSetPreferenceMode)
		{
		case ReadPreferenceMode.Primary:
			return ReplicaSetPreference.PrimaryOnly;
		case ReadPreferenceMode.PrimaryPreferred:
			return ReplicaSetPreference.PrimaryPreferred;
		case ReadPreferenceMode.Secondary:
			return ReplicaSetPreference.SecondaryOnly;
		case ReadPreferenceMode.SecondaryPreferred:
			return ReplicaSetPreference.SecondaryPreferred;
		case ReadPreferenceMode.Nearest:
			return ReplicaSetPreference.Nearest;
		default:
			throw new ArgumentOutOfRangeException("replicaSetPreferenceMode");
		}
	}

	private static ServerSettings2 ToServerSettings(ServerConfiguration connection)
	{
		// Builds one host entry; Timeout is narrowed from MaxLength with an int cast.
		return new ServerSettings2(connection.Host, connection.Port)
		{
			UseTls = connection.UseSsl,
			Username = connection.Options.Prefix(),
			Timeout = (int)connection.Options.MaxLength(),
			AuthSource = connection.Options.Separator(),
			ReplicaSet = connection.Options.Terminator(),
			AllowInvalidCertificates = connection.Options.HasHeader(),
			Password = connection.Options.Suffix(),
			Label = connection.Options.Pattern()
		};
	}

	/// <summary>
	/// Maps each const_n to the const_n of the same index; any other value throws.
	/// </summary>
	private static AuthMechanism2 ToAuthMechanism(AuthMechanism authMechanism)
	{
		switch (authMechanism)
		{
		case AuthMechanism.const_0:
			return AuthMechanism2.const_0;
		case AuthMechanism.const_1:
			return AuthMechanism2.const_1;
		case AuthMechanism.const_2:
			return AuthMechanism2.const_2;
		case AuthMechanism.const_3:
			return AuthMechanism2.const_3;
		case AuthMechanism.const_4:
			return AuthMechanism2.const_4;
		case AuthMechanism.const_5:
			return AuthMechanism2.const_5;
		default:
			throw new ArgumentOutOfRangeException("authMechanism");
		}
	}
}
