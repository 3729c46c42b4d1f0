/// <summary>
/// Extends IGroupedItems with connecting to an IMongoStore, a connected flag, and host and port
/// accessors in which the port is a string.
/// </summary>
internal interface IConnectable : IGroupedItems
{
	void Connect(IMongoStore store);

	bool IsConnected();

	string GetHost();

	string GetPort();

	void SetPort(string port);
}
