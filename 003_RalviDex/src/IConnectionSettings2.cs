/*
 * Color-source view over a list of entries. Entries are selected, shown and removed by index or by
 * name. Caption, count, busy state and elapsed time are exposed alongside twelve numbered
 * IDocument getters. Two brush and setting getters, a script-run permission, a status caption, a
 * retention count and a writable limit complete the state. Thirteen Add/Remove pairs let listeners
 * subscribe to connection and lifecycle events, and each pair uses one delegate type.
 */
using System;
using System.Runtime.CompilerServices;

public interface IConnectionSettings2 : IColorSource
{
	void SelectIndex(int index);

	void RemoveAt(int index);

	void SelectName(string name);

	void ShowIndex(int index);

	void ShowMessage(string message);

	[SpecialName]
	string GetCaption();

	[SpecialName]
	void SetCaption(string caption);

	[SpecialName]
	int GetCount();

	[SpecialName]
	void SetCount(int count);

	[SpecialName]
	bool GetIsBusy();

	[SpecialName]
	TimeSpan GetElapsed();

	[SpecialName]
	IDocument GetDocument1();

	[SpecialName]
	IDocument GetDocument2();

	[SpecialName]
	IDocument GetDocument3();

	[SpecialName]
	IDocument GetDocument4();

	[SpecialName]
	IDocument GetDocument5();

	[SpecialName]
	IDocument GetDocument6();

	[SpecialName]
	IDocument GetDocument7();

	[SpecialName]
	IDocument GetDocument8();

	[SpecialName]
	IDocument GetDocument9();

	[SpecialName]
	IDocument GetDocument10();

	[SpecialName]
	IDocument GetDocument11();

	/// <summary>
	/// Brush and setting getters alternate in numbered order: Brush1, Setting1, Brush2, Setting2.
	/// </summary>
	[SpecialName]
	ColorBrush GetBrush1();

	[SpecialName]
	BoolSetting GetSetting1();

	[SpecialName]
	ColorBrush GetBrush2();

	[SpecialName]
	BoolSetting GetSetting2();

	[SpecialName]
	IDocument GetDocument12();

	/// <summary>
	/// AllowRunScript can only be read here. Caption, Count and Limit also have setters.
	/// </summary>
	[SpecialName]
	bool AllowRunScript();

	[SpecialName]
	string GetStatusCaption();

	[SpecialName]
	int GetRetentionCount();

	[SpecialName]
	int GetLimit();

	[SpecialName]
	void SetLimit(int limit);

	/// <summary>
	/// To unsubscribe, pass the matching Remove call a delegate of the same type that is equal to
	/// the one added.
	/// </summary>
	[SpecialName]
	void AddDisconnectedHandler(DisconnectedHandler handler);

	[SpecialName]
	void RemoveDisconnectedHandler(DisconnectedHandler handler);

	[SpecialName]
	void AddFailedHandler(ConnectionFailedHandler handler);

	[SpecialName]
	void RemoveFailedHandler(ConnectionFailedHandler handler);

	[SpecialName]
	void AddConnectedHandler(ConnectedHandler handler);

	[SpecialName]
	void RemoveConnectedHandler(ConnectedHandler handler);

	[SpecialName]
	void AddRetriedHandler(RetriedHandler handler);

	[SpecialName]
	void RemoveRetriedHandler(RetriedHandler handler);

	[SpecialName]
	void AddClosedHandler(ClosedHandler3 handler);

	[SpecialName]
	void RemoveClosedHandler(ClosedHandler3 handler);

	/// <summary>
	/// From here on, the delegate type does not follow the method name: the opened pair takes
	/// ErrorHandler3 and the error pair takes ConnectionCountHandler. Choose handlers by parameter
	/// type.
	/// </summary>
	[SpecialName]
	void AddOpenedHandler(ErrorHandler3 handler);

	[SpecialName]
	void RemoveOpenedHandler(ErrorHandler3 handler);

	[SpecialName]
	void AddErrorHandler(ConnectionCountHandler handler);

	[SpecialName]
	void RemoveErrorHandler(ConnectionCountHandler handler);

	[SpecialName]
	void AddStartedHandler(StartedHandler handler);

	[SpecialName]
	void RemoveStartedHandler(StartedHandler handler);

	[SpecialName]
	void AddStoppedHandler(OpenedHandler2 handler);

	[SpecialName]
	void RemoveStoppedHandler(OpenedHandler2 handler);

	[SpecialName]
	void AddChangedHandler(UpdatedHandler handler);

	[SpecialName]
	void RemoveChangedHandler(UpdatedHandler handler);

	[SpecialName]
	void AddUpdatedHandler(LoadedHandler2 handler);

	[SpecialName]
	void RemoveUpdatedHandler(LoadedHandler2 handler);

	[SpecialName]
	void AddLoadedHandler(StoppedHandler handler);

	[SpecialName]
	void RemoveLoadedHandler(StoppedHandler handler);

	[SpecialName]
	void AddSavedHandler(SavedHandler handler);

	[SpecialName]
	void RemoveSavedHandler(SavedHandler handler);
}
