using System;
using System.Data;
using System.Drawing;
using MongoDB.Driver;
using RalviDex;

/// <summary>
/// Import from MongoDB.
/// </summary>
internal class MongoImportTarget : IDataStore
{
	/// <summary>
	/// Interface for source MongoDB server.
	/// </summary>
	private readonly IDatabaseSession2 workareaModel;

	/// <summary>
	/// Database interface.
	/// </summary>
	private IMongoRepository session;

	/// <summary>
	/// iDataBase interface.
	/// </summary>
	private IDatabase database;

	/// <summary>
	/// Initializes a new instance of the MongoImportTarget class.
	/// </summary>
	/// <param name="workareaModel">Destination WorkareModel.</param>
	public MongoImportTarget(IDatabaseSession2 workareaModel)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		this.workareaModel = workareaModel;
	}

	/// <summary>
	/// Create connection with destination server.
	/// </summary>
	/// <param name="database">Destination database.</param>
	public void Bind(ITreeNode database)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		// The node must implement IDatabaseSession or the cast throws. Exists, Remove and
		// CreateLoader need this call first.
		this.session = (IMongoRepository)database;
		this.database = this.session.Server.GetDatabase(this.session.Title);
	}

	/// <summary>
	/// Quote name of destination table so it can be used in generated statemens.
	/// </summary>
	public string Resolve(string tableName)
	{
		return TextHelpers.ToIdentifier(tableName);
	}

	/// <summary>
	/// Check if destination database contains table.
	/// </summary>
	/// <param name="tableName">Name of checked table.</param>
	/// <returns>True if table already exists in destination database.</returns>
	public bool Exists(string tableName)
	{
		return this.database.CollectionExists(tableName);
	}

	/// <summary>
	/// Delete database table.
	/// </summary>
	/// <param name="tableName">Name of deleted table.</param>
	public void Remove(string tableName)
	{
		this.database.DropCollection(tableName);
	}

	/// <summary>
	/// Create destination table.
	/// </summary>
	/// <param name="tableName">Name of destination table.</param>
	/// <param name="schema">Schema of source table.</param>
	/// <returns>Writer of the destination collection.</returns>
	public IDataRowLoader CreateLoader(string tableName, DataTable schema)
	{
		CollectionOptions options = new CollectionOptions(tableName);
		CollectionCommands commands = new CollectionCommands(this.database);
		// The collection is created here, before any record is written.
		commands.AddDocument(options);
		// The writer gets its own database handle from the same session connection and name.
		return new CollectionRecordWriter(this.session.Server.GetDatabase(this.session.Title), tableName, schema);
	}

	/// <summary>
	/// Updates the workarea with the written destination collection.
	/// </summary>
	/// <param name="tableWriter">Writer of the destination collection.</param>
	public void Unload(IDataRowLoader tableWriter)
	{
		// Only loaders from CreateLoader are accepted; any other IDataRowLoader fails this cast.
		CollectionRecordWriter writer = (CollectionRecordWriter)tableWriter;
		IMongoStore collection = this.session.Collections.FindByName(writer.DestTableName);
		// When the session does not list the collection yet, FindTable runs instead of a summary
		// refresh.
		if (collection == null)
		{
			this.workareaModel.FindTable(this.session, writer.DestTableName);
			return;
		}
		this.workareaModel.ApplyChange(new ItemKindPair(collection, ItemKind.Summary));
	}

	/// <summary>
	/// Summary text of the source node.
	/// </summary>
	/// <param name="file">Source node.</param>
	/// <returns>Summary text.</returns>
	public string Render(IProcessorController file)
	{
		return NodeHelper.BuildNodeSummary(file);
	}

	/// <summary>
	/// Color of destination connection.
	/// </summary>
	public Color? Color
	{
		get
		{
			// Null before Bind, or when any link in the chain is null.
			return this.session?.Server?.Properties?.GetColor();
		}
	}

	/// <summary>
	/// Kept in the workarea's import settings rather than on this object.
	/// </summary>
	public string Name
	{
		get
		{
			return this.workareaModel.GetMetadataSet().GetInitialFolders().GetCacheFolder();
		}
		set
		{
			this.workareaModel.GetMetadataSet().GetInitialFolders().SetCacheFolder(value);
		}
	}

	/// <summary>
	/// Kept in the workarea's import settings rather than on this object.
	/// </summary>
	public string Title
	{
		get
		{
			return this.workareaModel.GetMetadataSet().GetInitialFolders().GetConfigFolder();
		}
		set
		{
			this.workareaModel.GetMetadataSet().GetInitialFolders().SetConfigFolder(value);
		}
	}

	/// <summary>
	/// Unit type.
	/// </summary>
	public string Description
	{
		get
		{
			return "collection";
		}
	}
}
