/// <summary>
/// Declares CreateLoader returning an IMessageRouter, LoadChildren taking such a router, Refresh,
/// and a get-only IsConnected property.
/// </summary>
public interface IPaintHandler
{
	IMessageRouter CreateLoader();

	void Refresh();

	void LoadChildren(IMessageRouter router);

	bool IsConnected { get; }
}
