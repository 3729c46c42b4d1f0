/*
 * Widget contract that exposes database connection settings as editor objects. It takes plain
 * values for names, credentials, timeouts, pool sizes and indexed server, route and security
 * entries. Most settings are ITextEdit editors; cursor and projection settings use IEditorBinding,
 * and batch and sort settings use ICheckBinding. Six subscription pairs report state changes,
 * opening, closing, failure, errors and completion.
 */
using System;
using System.Runtime.CompilerServices;

public interface IDatabaseEvents : IWidget
{
	[SpecialName]
	ITextEdit ReaderSettings();

	[SpecialName]
	ITextEdit WriterSettings();

	[SpecialName]
	ITextEdit ReadPreference();

	[SpecialName]
	ITextEdit WriteConcern();

	[SpecialName]
	ITextEdit Collation();

	[SpecialName]
	ITextEdit ConnectionSettings();

	[SpecialName]
	ITextEdit ClusterSettings();

	[SpecialName]
	ITextEdit ServerSettings();

	[SpecialName]
	ITextEdit RetrySettings();

	[SpecialName]
	ITextEdit TimeoutSettings();

	[SpecialName]
	ITextEdit LoggingSettings();

	[SpecialName]
	ITextEdit SecuritySettings();

	[SpecialName]
	IEditorBinding CursorSettings();

	[SpecialName]
	ICheckBinding BatchSettings();

	[SpecialName]
	IEditorBinding ProjectionSettings();

	[SpecialName]
	ICheckBinding SortSettings();

	void SetDatabaseName(string name);

	void SetCollectionName(string name);

	void SetUserName(string name);

	/// <summary>
	/// The timeout is a TimeSpan, so its unit travels with the value instead of being implied as
	/// seconds or milliseconds.
	/// </summary>
	void SetTimeout(TimeSpan timeout);

	void Reset();

	void SetPassword(string password);

	void SetBatchSize(int size);

	/// <summary>
	/// ConfigureServer, ConfigureRoute and ConfigureSecurity each take an int index first, so
	/// entries are addressed by position rather than by name.
	/// </summary>
	void ConfigureServer(int index, string host, string name, bool enabled);

	void SetMaxConnections(int count);

	void ConfigureRoute(int index, string route, bool enabled);

	void SetMinConnections(int count);

	void ConfigureSecurity(int index, string mechanism, string source);

	void SetPoolSize(int size);

	void SetLimit(string name, int limit);

	/// <summary>
	/// MaxDepth is the only read/write pair in this interface, declared as two SpecialName methods.
	/// </summary>
	[SpecialName]
	int MaxDepth();

	[SpecialName]
	void SetMaxDepth(int depth);

	/// <summary>
	/// Delegate types do not match the event names; for example, the opened handler is a
	/// TabSwitchedHandler, so subscribers must use the type that is declared.
	/// </summary>
	[SpecialName]
	void AddStateChangedHandler(TextChangedHandler handler);

	[SpecialName]
	void RemoveStateChangedHandler(TextChangedHandler handler);

	[SpecialName]
	void AddOpenedHandler(TabSwitchedHandler handler);

	[SpecialName]
	void RemoveOpenedHandler(TabSwitchedHandler handler);

	[SpecialName]
	void AddClosedHandler(TabClosedHandler handler);

	[SpecialName]
	void RemoveClosedHandler(TabClosedHandler handler);

	[SpecialName]
	void AddFailedHandler(StatusTextHandler handler);

	[SpecialName]
	void RemoveFailedHandler(StatusTextHandler handler);

	[SpecialName]
	void AddErrorHandler(CursorLineHandler handler);

	[SpecialName]
	void RemoveErrorHandler(CursorLineHandler handler);

	[SpecialName]
	void AddCompletedHandler(FavoriteSelectedHandler handler);

	[SpecialName]
	void RemoveCompletedHandler(FavoriteSelectedHandler handler);
}
