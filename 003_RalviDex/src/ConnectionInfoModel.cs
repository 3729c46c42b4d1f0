/// <summary>
/// A request to reopen a window on the connection tree: the kind of window (Action) and the
/// server, database and item it shows. The fields are saved in the options in constructor order.
/// </summary>
internal class ConnectionInfoModel : ActionRequest
{
	public ConnectionInfoModel(string title, string description, string windowType, string connection, string database, string name, bool pinned)
	{
		this.String_0 = title;
		this.String_1 = description;
		this.String_2 = windowType;
		this.String_3 = connection ?? string.Empty;
		this.String_4 = database ?? string.Empty;
		this.String_5 = name ?? string.Empty;
		this.IsPinned = pinned;
	}

	public string String_0 { get; private set; }

	public string String_1 { get; private set; }

	public string String_2 { get; private set; }

	public string String_3 { get; private set; }

	public string String_4 { get; private set; }

	public string String_5 { get; private set; }

	public bool Boolean_0
	{
		get { return this.IsPinned; }
	}

	public string Title
	{
		get { return this.String_0; }
	}

	public string Connection
	{
		get { return this.String_3; }
	}

	public string Database
	{
		get { return this.String_4; }
	}

	public string Name
	{
		get { return this.String_5; }
	}

	public override string Action
	{
		get { return this.String_2; }
	}

	public override bool IsSameAs(ActionRequest other)
	{
		ConnectionInfoModel model = other as ConnectionInfoModel;
		return model != null && model.Action == this.Action && model.Connection == this.Connection && model.Database == this.Database && model.Name == this.Name;
	}

	public static ConnectionInfoModel CreateForConnection(string title, IServer connection)
	{
		return Create(title, "shell", connection.Title, string.Empty, string.Empty);
	}

	public static ConnectionInfoModel CreateForDatabase(string title, IMongoRepository database)
	{
		return Create(title, "shell", database.Server.Title, database.Title, string.Empty);
	}

	/// <summary>The table editor of a collection.</summary>
	public static ConnectionInfoModel CreateTableEditor(string title, IMongoStore collection)
	{
		IMongoRepository database = collection.GetDatabase;
		return Create(title, "tableeditor", database.Server.Title, database.Title, collection.Title);
	}

	/// <summary>The LINQ query window of a database.</summary>
	public static ConnectionInfoModel CreateLinqQuery(string title, IMongoRepository database)
	{
		return Create(title, "linqquery", database.Server.Title, database.Title, string.Empty);
	}

	private static ConnectionInfoModel Create(string title, string windowType, string connection, string database, string name)
	{
		string description = connection;
		if (database.Length > 0)
		{
			description += "/" + database;
		}
		if (name.Length > 0)
		{
			description += "/" + name;
		}
		return new ConnectionInfoModel(title, description, windowType, connection, database, name, false);
	}
}
