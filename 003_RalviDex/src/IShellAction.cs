/// <summary>
/// Opens a shell window on a server or on one database; the script, when not empty, is put in the
/// new shell. The flag says whether the window opens in front.
/// </summary>
public interface IShellService
{
	void OpenServer(IServer server, bool activate);

	void OpenDatabase(IMongoRepository database, bool activate, string script);
}
