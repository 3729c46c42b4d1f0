/*
 * Represents one MongoDB collection as a tree node. It holds the collection's options and an
 * IDatabase handle, and sends document edits, index listing and creation, validate and collstats
 * commands through that handle, passing the node's Title as the collection name. The context menu
 * depends on IsReadOnly, so collections whose names start with "system." get no rename, delete,
 * script, copy or import entries. The script keys that AddScriptMenu puts in the menu come back
 * into BuildPath, which maps each key to a CollectionCommand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using MongoDB.Bson;
using MongoDB.Driver;

internal class CollectionNode : DatabaseItemNode, ICollectionStore, ITreeNode, IOwned
{
	/// <summary>
	/// Both dependencies are checked here because the members below use them without further null
	/// checks.
	/// </summary>
	internal CollectionNode(IDatabase databaseEngine, CollectionOptions properties, IDatabaseSession owner) : base("collection", owner)
	{
		if (databaseEngine == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		this.database = databaseEngine;
		this.options = properties;
	}

	public override string Title
	{
		get
		{
			return this.options.GetName();
		}
	}

	public override Image Icon
	{
		get
		{
			// The bitmap is loaded on first request and then shared by every CollectionNode
			// through the static field.
			if (CollectionNode.cachedIcon == null)
			{
				CollectionNode.cachedIcon = IconResources.GetTableIcon();
			}
			return CollectionNode.cachedIcon;
		}
	}

	public override NamedItem GetSettings()
	{
		return this.options;
	}

	/// <summary>
	/// Maps a script key from the menu built by AddScriptMenu to one CollectionCommand and returns
	/// the builder's script text for this collection. The builder gets the server version from the
	/// database. An unrecognised key returns an empty string instead of throwing.
	/// </summary>
	public override string BuildPath(string scriptKey)
	{
		CollectionScriptBuilder builder = new CollectionScriptBuilder(this.database.ServerVersion());
		if (scriptKey != CollectionNode.CreateScriptKey)
		{
			if (scriptKey != CollectionNode.DropScriptKey)
			{
				if (scriptKey != CollectionNode.FindScriptKey)
				{
					if (scriptKey != CollectionNode.RenameScriptKey)
					{
						if (scriptKey != CollectionNode.StatsScriptKey)
						{
							return string.Empty;
						}
						return builder.BuildScript(this.ConnectionInfo, CollectionCommand.Stats);
					}
					else
					{
						return builder.BuildScript(this.ConnectionInfo, CollectionCommand.Rename);
					}
				}
				else
				{
					return builder.BuildScript(this.ConnectionInfo, CollectionCommand.Find);
				}
			}
			else
			{
				return builder.BuildScript(this.ConnectionInfo, CollectionCommand.Drop);
			}
		}
		else
		{
			return builder.BuildScript(this.ConnectionInfo, CollectionCommand.Create);
		}
	}

	protected override InitWindowsMenu BuildMenu()
	{
		InitWindowsMenu menu = new InitWindowsMenu(new MenuCommand[]
		{
			new OpenItemMenuItem(this.Title, this.Tooltip)
			{
				IsEnabled = true
			},
			new NewCollectionCommand()
		});
		// Commands that change the collection are added only when it is not read-only. Export,
		// disconnect, refresh, new connection, the standard items and the utilities submenu are
		// added in every case.
		if (!this.IsReadOnly)
		{
			menu.Add(new DeleteCollectionsCommand(this.Title));
			menu.Add(new RenameCollectionCommand(this.Title));
			CollectionNode.AddScriptMenu(menu);
			menu.Add(new DuplicateCollectionCommand(this.Title)
			{
				IsVisible = true
			});
			menu.Add(new CopyCollectionCommand(this.Title));
			menu.Add(new ImportFileCommand());
		}
		menu.Add(new ExportCollectionDataCommand());
		menu.Add(new DisconnectMenuItem
		{
			IsVisible = true
		});
		menu.Add(new RefreshMenuItem());
		menu.Add(new NewConnectionCommand
		{
			IsVisible = true
		});
		MenuEntryFactory.AddStandardMenuItems(menu, false);
		menu.Add(new MongoUtilitiesCommand(new MenuCommand[]
		{
			new MongoDumpTool(),
			new MongoRestoreTool(),
			new MongoTopTool()
		})
		{
			IsVisible = true
		});
		return menu;
	}

	public string DatabaseName
	{
		get
		{
			// Joins the owner's title and this node's title with a dot. For example, owner "shop"
			// and collection "orders" give "shop.orders".
			return this.Owner().Title + "." + this.Title;
		}
	}

	public CollectionOptions ConnectionInfo
	{
		get
		{
			return this.options;
		}
	}

	public override bool IsReadOnly
	{
		get
		{
			// True only when the name begins with "system.". For example, "system.indexes" gives
			// index 0 and is read-only, while "app.system.log" gives index 4 and is not.
			return this.ConnectionInfo.GetName().IndexOf("system.", StringComparison.InvariantCulture) == 0;
		}
	}

	public MongoCollection<BsonDocument> GetCollection()
	{
		return this.database.GetCollection(this.Title);
	}

	public ItemCollection2<IRecordEntry> GetPages()
	{
		// Lists the indexes through IndexLister and wraps each IndexModel in a new IndexNode. An
		// empty index list gives an empty collection.
		IndexLister lister = new IndexLister(this.database);
		IEnumerable<IndexModel> indexes = lister.FindRecords(this);
		ItemCollection2<IRecordEntry> pages = new ItemCollection2<IRecordEntry>();
		foreach (IndexModel index in indexes)
		{
			pages.Add(new IndexNode(index));
		}
		return pages;
	}

	public void SetCollectionName(string newName)
	{
		DocumentWriter writer = new DocumentWriter(this.database);
		writer.RenameCollection(this, newName);
	}

	public IRecordEntry CreatePage(IndexModel index)
	{
		// The index is created on the server first, so an IndexNode is returned only if
		// CreateIndex does not throw.
		DocumentWriter writer = new DocumentWriter(this.database);
		writer.CreateIndex(this.Title, index);
		return new IndexNode(index);
	}

	public void RemoveIndex(string name)
	{
		this.options.SetName(name);
	}

	public BsonDocument GetStats(bool full, bool scanData)
	{
		// Builds a validate command for this collection, passing full and scandata through as its
		// boolean options.
		CommandDocument commandDocument = new CommandDocument
		{
			{
				"validate",
				this.ConnectionInfo.GetName()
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
		return this.database.ExecuteCommand(commandDocument);
	}

	public BsonDocument GetOptions()
	{
		// Runs collstats for this collection. ComputeDisplayName reads the ns, count, size,
		// avgObjSize and totalIndexSize fields of the reply.
		return this.database.RunStringCommand("collstats", this.Title);
	}

	public void InsertDocument(BsonDocument document)
	{
		this.database.InsertDocument(this.Title, document);
	}

	public void SaveDocument(BsonDocument document)
	{
		this.database.SaveDocument(this.Title, document);
	}

	public void RemoveById(BsonValue id)
	{
		this.database.RemoveDocumentById(this.Title, id);
	}

	/// <summary>
	/// This method and the two count methods below each call the IDatabase method named in their
	/// body, always with Title as the collection name, and return its result unchanged.
	/// </summary>
	public BsonDocument FindAndModify(BsonValue id, string field, BsonValue value)
	{
		return this.database.SetDocumentField(this.Title, id, field, value);
	}

	public long CountMatching(string field, BsonValue value)
	{
		return this.database.SetFieldForAll(this.Title, field, value);
	}

	public long CountMatchingWithFilter(string field, BsonValue value, BsonDocument filter)
	{
		return this.database.SetFieldWhere(this.Title, field, value, filter);
	}

	public void UpdateField(BsonValue id, string field, bool isArrayItem)
	{
		// An array element is removed in two steps. First the element at the dotted path is
		// overwritten with a fresh ObjectId, then that value is pulled from the parent array, so
		// only the element at that position goes away.
		if (isArrayItem)
		{
			// The parent path is everything before the last dot. For example, "tags.2" gives
			// "tags", while a field with no dot throws a WrapperException.
			int num = field.LastIndexOf(".", StringComparison.InvariantCulture);
			if (num == -1)
			{
				throw new WrapperException(string.Format("'{0}' is not an array item.", field));
			}
			string arrayField = field.Substring(0, num);
			BsonObjectId bsonObjectId = new BsonObjectId(ObjectId.GenerateNewId());
			this.database.SetDocumentField(this.Title, id, field, bsonObjectId);
			this.database.PullArrayValue(this.Title, id, arrayField, bsonObjectId);
			return;
		}
		// Fields that are not array items are simply unset on the one document.
		this.database.UnsetDocumentField(this.Title, id, field);
	}

	public long CountFields(string field)
	{
		// This method and CountFiltered call the unset-for-all and unset-where methods on
		// IDatabase and return the long those calls give.
		return this.database.UnsetFieldForAll(this.Title, field);
	}

	public long CountFiltered(string field, BsonDocument filter)
	{
		return this.database.UnsetFieldWhere(this.Title, field, filter);
	}

	protected override string ComputeDisplayName()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Each call issues a fresh collstats command. Every line is added only if its field is in
		// the reply, so a reply missing some fields gives fewer lines, and an empty reply gives an
		// empty string.
		BsonDocument bsonDocument = this.GetOptions();
		BsonConverter converter = new BsonConverter();
		BsonValue ns;
		if (bsonDocument.TryGetValue("ns", out ns))
		{
			stringBuilder.AppendFormat("Namespace: {0}\r\n", converter.FormatValue(ns));
		}
		BsonValue count;
		if (bsonDocument.TryGetValue("count", out count))
		{
			stringBuilder.AppendFormat("Number of documents: {0}\r\n", BsonConverter.ToLongValue(count));
		}
		BsonValue size;
		if (bsonDocument.TryGetValue("size", out size))
		{
			// Sizes are converted with ToLongValue and then formatted as byte sizes, while count
			// is printed as a plain number.
			stringBuilder.AppendFormat("Collection size: {0}\r\n", TextUtil.FormatByteSize(BsonConverter.ToLongValue(size)));
		}
		BsonValue avgObjSize;
		if (bsonDocument.TryGetValue("avgObjSize", out avgObjSize))
		{
			stringBuilder.AppendFormat("Average object size: {0}\r\n", TextUtil.FormatByteSize(BsonConverter.ToLongValue(avgObjSize)));
		}
		BsonValue totalIndexSize;
		if (bsonDocument.TryGetValue("totalIndexSize", out totalIndexSize))
		{
			stringBuilder.AppendFormat("Total index size: {0}\r\n", TextUtil.FormatByteSize(BsonConverter.ToLongValue(totalIndexSize)));
		}
		return stringBuilder.ToString();
	}

	private static void AddScriptMenu(InitWindowsMenu menu)
	{
		menu.Add(new GenerateCommandMenuItem(new MenuCommand[]
		{
			new ScriptItemAsCommand(CollectionNode.CreateScriptKey, "db.createCollection"),
			new ScriptItemAsCommand(CollectionNode.DropScriptKey, "db.collection.drop"),
			new ScriptItemAsCommand(CollectionNode.RenameScriptKey, "db.collection.renameCollection"),
			new ScriptItemAsCommand(CollectionNode.FindScriptKey, "db.collection.find"),
			new ScriptItemAsCommand(CollectionNode.StatsScriptKey, "db.collection.stats")
		}));
	}

	protected override bool IsNameAsync()
	{
		// Returns true. ComputeDisplayName above makes a server command call each time it runs.
		return true;
	}

	private readonly CollectionOptions options;

	private readonly IDatabase database;

	/// <summary>
	/// These keys connect the ScriptItemAsCommand entries in AddScriptMenu to the branches in
	/// BuildPath, so they must stay the same in both places.
	/// </summary>
	private const string CreateScriptKey = "collection.create";

	private const string DropScriptKey = "collection.drop";

	private const string RenameScriptKey = "collection.rename";

	private const string FindScriptKey = "collection.find";

	private const string StatsScriptKey = "collection.stats";

	/// <summary>
	/// Shared by all instances and filled in the first time Icon is read.
	/// </summary>
	private static Bitmap cachedIcon;
}
