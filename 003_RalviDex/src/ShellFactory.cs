/// <summary>
/// A recent-windows entry on the server tree: the window kind and the server, database and item it
/// reopens. String_3..5 are ServerAlias, DatabaseName and ItemName; an empty database means the server.
/// </summary>
internal class ShellFactory : ConnectionDescriptor
{
	public ShellFactory(string title, string description, string windowType, string serverAlias, string databaseName, string itemName) : base(title, description, windowType)
	{
		this.ServerAlias = serverAlias ?? string.Empty;
		this.DatabaseName = databaseName ?? string.Empty;
		this.ItemName = itemName ?? string.Empty;
	}

	public string ServerAlias { get; private set; }

	public string DatabaseName { get; private set; }

	public string ItemName { get; private set; }

	public string String_3
	{
		get { return this.ServerAlias; }
	}

	public string String_4
	{
		get { return this.DatabaseName; }
	}

	public string String_5
	{
		get { return this.ItemName; }
	}

	public override bool IsSameAs(ConnectionDescriptor other)
	{
		ShellFactory factory = other as ShellFactory;
		return factory != null && factory.WindowType == this.WindowType && factory.ServerAlias == this.ServerAlias && factory.DatabaseName == this.DatabaseName && factory.ItemName == this.ItemName;
	}

	public static ShellFactory ForServer(string title, IServer server)
	{
		return new ShellFactory(title, server.Title, "shell", server.Title, string.Empty, string.Empty);
	}

	public static ShellFactory ForDatabase(string title, IMongoRepository database)
	{
		string serverAlias = database.Server.Title;
		return new ShellFactory(title, serverAlias + "/" + database.Title, "shell", serverAlias, database.Title, string.Empty);
	}
}
