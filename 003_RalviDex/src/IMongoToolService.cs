/// <summary>
/// Opens the mongotop window on a server or on one database.
/// </summary>
internal interface IMongoToolService
{
	void OpenServer(IServer server);

	void OpenDatabase(IMongoRepository database);
}
