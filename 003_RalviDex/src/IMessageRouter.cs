/// <summary>
/// Declares Connect, Refresh and Disconnect plus a LoadProgressHandler subscription pair;
/// IPaintHandler creates routers through CreateLoader and hands them to LoadChildren.
/// </summary>
public interface IMessageRouter
{
	void Connect();

	void Refresh();

	void Disconnect();

	[System.Runtime.CompilerServices.SpecialName]
	void AddProgressHandler(LoadProgressHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveProgressHandler(LoadProgressHandler handler);
}
