/*
 * Controls one connection's lifetime through Open, Close and Reconnect. It reports whether the
 * connection is connected, busy or valid, and exposes its address and ConnectionStatus.
 */
using System.Runtime.CompilerServices;

internal interface IConnectionHandle
{
	void Open();

	void Close();

	void Reconnect();

	bool IsConnected();

	void Begin();

	bool IsBusy();

	void Release();

	bool IsValid();

	[SpecialName]
	string GetAddress();

	[SpecialName]
	ConnectionStatus GetState();

	/// <summary>
	/// Open events use ConnectionOpenedHandler, while close and error events share
	/// ConnectionEventHandler, so one delegate can be subscribed to both.
	/// </summary>
	[SpecialName]
	void AddOpenHandler(ConnectionOpenedHandler handler);

	[SpecialName]
	void RemoveOpenHandler(ConnectionOpenedHandler handler);

	[SpecialName]
	void AddCloseHandler(ConnectionEventHandler handler);

	[SpecialName]
	void RemoveCloseHandler(ConnectionEventHandler handler);

	[SpecialName]
	void AddErrorHandler(ConnectionEventHandler handler);

	[SpecialName]
	void RemoveErrorHandler(ConnectionEventHandler handler);
}
