/*
 * Represents one collection in the explorer tree and forwards its data and index operations to the
 * IDatabaseEngine it was built with, naming the collection by its Title each time. GetScriptFor
 * maps the five script keys offered by AddScriptGroup onto CollectionScriptBuilder actions for the
 * engine's version. GetItems builds the context menu and leaves out the editing commands when
 * IsLoaded is true, which is when the name starts with "system.". ComputeTitle runs collstats
 * through Document, so building that text reaches the server on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using MongoDB.Bson;
using MongoDB.Driver;

internal class CollectionNode : DatabaseScopedNode, IMongoStore, IItem, IBindable2 {
	/// <summary>
	/// Set once at construction; Title, IsLoaded and the validate command read the name from it on
	/// each call, so no name is cached here.
	/// </summary>
	private readonly CollectionInfo options;

	private readonly IDatabaseEngine engine;

	private const string CreateScriptKey = "collection.create";

	private const string DropScriptKey = "collection.drop";

	private const string RenameScriptKey = "collection.rename";

	private const string FindScriptKey = "collection.find";

	private const string StatsScriptKey = "collection.stats";

	/// <summary>
	/// Shared by all instances and loaded on the first Icon read.
	/// </summary>
	private static Bitmap icon;

	public override string Title
	{
		get
		{
			return this.Options.GetName();
		}
	}

	public override Image Icon
	{
		get
		{
			if (CollectionNode.icon == null)
			{
				CollectionNode.icon = ResourceImages.GetTableIcon();
			}
			return CollectionNode.icon;
		}
	}

	public string Title2
	{
		get
		{
			// Qualified as database.collection, e.g. database "shop" and collection "orders" give
			// "shop.orders".
			return this.GetDatabase.Title + "." + this.Title;
		}
	}

	public CollectionInfo Options
	{
		get
		{
			return this.options;
		}
	}

	public override bool IsLoaded
	{
		get
		{
			// True only when the name begins with "system." at index 0: "system.indexes" gives
			// true, "mysystem.x" gives false. GetItems uses this to hide the editing commands.
			return this.Options.GetName().IndexOf("system.", StringComparison.InvariantCulture) == 0;
		}
	}

	internal CollectionNode(IDatabaseEngine databaseEngine, CollectionInfo properties, IMongoRepository database) : base("collection", database)
	{
		// Both arguments are required; the database goes to the base constructor together with the
		// "collection" type key.
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		this.engine = databaseEngine;
		this.options = properties;
	}

	public override EntityBase GetScriptObject()
	{
		return this.Options;
	}

	public override string GetScriptFor(string scriptName)
	{
		// Names are compared against the same literals as the constants and the AddScriptGroup
		// items; any other name yields an empty string rather than an error.
		CollectionScriptBuilder builder = new CollectionScriptBuilder(this.engine.Version);
		string result;
		if (scriptName == "collection.create")
		{
			result = builder.CreateScript(this.Options, CollectionAction.Create);
		}
		else
		{
			if (scriptName == "collection.drop")
			{
				result = builder.CreateScript(this.Options, CollectionAction.Drop);
			}
			else
			{
				if (scriptName == "collection.find")
				{
					result = builder.CreateScript(this.Options, CollectionAction.Find);
				}
				else
				{
					if (scriptName == "collection.rename")
					{
						result = builder.CreateScript(this.Options, CollectionAction.Rename);
					}
					else
					{
						if (scriptName == "collection.stats")
						{
							result = builder.CreateScript(this.Options, CollectionAction.Stats);
						}
						else
						{
							result = string.Empty;
						}
					}
				}
			}
		}
		return result;
	}

	protected override ItemCollection3 GetItems()
	{
		ItemCollection3 items = new ItemCollection3(new ActionContext[]
		{
			new OpenItemCommand(this.Title, this.ItemType)
			{
				IsDefault = true
			},
			new ExpandItem()
		});
		// Collections whose name starts with "system." get no selection, rename, script, drop,
		// copy or import commands; stats, disconnect, refresh and roles are offered for every
		// collection.
		if (!this.IsLoaded)
		{
			items.Add(new StoreSelection(this.Title));
			items.Add(new RenameCollectionCommand(this.Title));
			CollectionNode.AddScriptGroup(items);
			items.Add(new DropCollectionCommand(this.Title)
			{
				BeginGroup = true
			});
			items.Add(new CopyCollectionCommand(this.Title));
			items.Add(new ImportCommand());
		}
		items.Add(new CollectionStatsCommand());
		items.Add(new DisconnectCommand
		{
			BeginGroup = true
		});
		items.Add(new RefreshCommand());
		items.Add(new ExpandFeature
		{
			BeginGroup = true
		});
		FeatureBuilder.AddStandardItems(items, false);
		RolesItem roles = new RolesItem(new ActionContext[]
		{
			new OpenItem(),
			new BuiltInRoleItem(),
			new AdminRoleItem()
		})
		{
			BeginGroup = true
		};
		items.Add(roles);
		return items;
	}

	public MongoCollection<BsonDocument> Collection()
	{
		return this.engine.GetCollection(this.Title);
	}

	public ItemCollection2<IOwnedNode> Results()
	{
		// Builds one IndexNode per index reported by IndexLoader, in the loader's order; an empty
		// sequence gives an empty collection.
		IEnumerable<IndexModel> indexes = new IndexLoader(this.engine).GetIndexes(this);
		ItemCollection2<IOwnedNode> result = new ItemCollection2<IOwnedNode>();
		foreach (IndexModel index in indexes)
		{
			result.Add(new RalviDex.Class.IndexNode(index));
		}
		return result;
	}

	public void Drop(string indexName)
	{
		new IndexCommands(this.engine).DropIndex(this, indexName);
	}

	public IOwnedNode Find(IndexModel index)
	{
		// The index is created on the server first, so the node is returned only if CreateIndex2
		// does not throw.
		new IndexCommands(this.engine).CreateIndex2(this.Title, index);
		return new RalviDex.Class.IndexNode(index);
	}

	public void Rename(string name)
	{
		this.Options.SetName(name);
	}

	public BsonDocument Describe(bool full, bool scanData)
	{
		// Builds the validate command for this collection; full and scandata are passed through as
		// booleans.
		CommandDocument commandDocument = new CommandDocument
		{
			{
				"validate",
				this.Options.GetName()
			},
			{
				"full",
				full
			},
			{
				"scandata",
				scanData
			}
		};
		return this.engine.ExecuteCommand(commandDocument);
	}

	public BsonDocument Document()
	{
		return this.engine.RunStringCommand("collstats", this.Title);
	}

	public void Insert(BsonDocument document)
	{
		this.engine.InsertDocument(this.Title, document);
	}

	public void Save(BsonDocument document)
	{
		this.engine.Save2(this.Title, document);
	}

	public void Delete(BsonValue id)
	{
		this.engine.RemoveDocument(this.Title, id);
	}

	public BsonDocument Update(BsonValue id, string field, BsonValue value)
	{
		return this.engine.FindAndAddElement(this.Title, id, field, value);
	}

	public long Count(string field, BsonValue value)
	{
		return this.engine.SetFieldInAll(this.Title, field, value);
	}

	public long CountWhere(string field, BsonValue value, BsonDocument query)
	{
		return this.engine.SetFieldWhere(this.Title, field, value, query);
	}

	public void Increment(BsonValue id, string field, bool isArrayItem)
	{
		if (isArrayItem)
		{
			// Array item paths are split at the last dot, so "tags.2" gives arrayField "tags". A
			// path without a dot throws before anything is sent.
			int num = field.LastIndexOf(".", StringComparison.InvariantCulture);
			if (num == -1)
			{
				throw new CommandFailedException(string.Format("'{0}' is not an array item.", field));
			}
			string arrayField = field.Substring(0, num);
			// A fresh ObjectId marker is written to the item path and then pushed onto the parent
			// array, in that order, both keyed by id.
			BsonObjectId marker = new BsonObjectId(ObjectId.GenerateNewId());
			this.engine.FindAndAddElement(this.Title, id, field, marker);
			this.engine.PushElement(this.Title, id, arrayField, marker);
		}
		else
		{
			// Non-array fields go through PullElement with the full path.
			this.engine.PullElement(this.Title, id, field);
		}
	}

	public long Size(string field)
	{
		return this.engine.UnsetFieldInAll(this.Title, field);
	}

	public long SizeWhere(string field, BsonDocument query)
	{
		return this.engine.UnsetFieldWhere(this.Title, field, query);
	}

	protected override string ComputeTitle()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Runs collstats via Document, so building this text needs a live server call.
		BsonDocument bsonDocument = this.Document();
		BsonConverter converter = new BsonConverter();
		BsonValue value;
		// Each statistic is appended only when its key is present, and a reply with none of these
		// keys yields an empty string. Sizes are converted to long before StringHelper.FormatSize
		// formats them.
		if (bsonDocument.TryGetValue("ns", out value))
		{
			stringBuilder.AppendFormat("Namespace: {0}\r\n", converter.FormatValue(value));
		}
		BsonValue value2;
		if (bsonDocument.TryGetValue("count", out value2))
		{
			stringBuilder.AppendFormat("Number of documents: {0}\r\n", BsonConverter.ToLongValue(value2));
		}
		BsonValue value3;
		if (bsonDocument.TryGetValue("size", out value3))
		{
			stringBuilder.AppendFormat("Collection size: {0}\r\n", StringHelper.FormatSize(BsonConverter.ToLongValue(value3)));
		}
		BsonValue value4;
		if (bsonDocument.TryGetValue("avgObjSize", out value4))
		{
			stringBuilder.AppendFormat("Average object size: {0}\r\n", StringHelper.FormatSize(BsonConverter.ToLongValue(value4)));
		}
		BsonValue value5;
		if (bsonDocument.TryGetValue("totalIndexSize", out value5))
		{
			stringBuilder.AppendFormat("Total index size: {0}\r\n", StringHelper.FormatSize(BsonConverter.ToLongValue(value5)));
		}
		return stringBuilder.ToString();
	}

	private static void AddScriptGroup(ItemCollection3 items)
	{
		// The command IDs here must match the keys checked in GetScriptFor; any other ID gives an
		// empty script.
		items.Add(new ScriptAsGroup(new ActionContext[]
		{
			new CommandItem("collection.create", "db.createCollection"),
			new CommandItem("collection.drop", "db.collection.drop"),
			new CommandItem("collection.rename", "db.collection.renameCollection"),
			new CommandItem("collection.find", "db.collection.find"),
			new CommandItem("collection.stats", "db.collection.stats")
		}));
	}

	protected override bool IsRefreshable()
	{
		return true;
	}
}
