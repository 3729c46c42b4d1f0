/*
 * Declares delegate types for callbacks and handlers. Most are internal, and ActionHandler,
 * CancelHandler and StopHandler are public. Many signatures repeat under different names:
 * TextFlagHandler, FlagHandler, NamedFlagHandler, FlagNameHandler, NameFlagHandler and
 * ExpressionFlagHandler all take a string and a bool, and many parameterless void handlers appear.
 * In C# these remain distinct types. One method or lambda converts to any of them, but an instance
 * of one needs wrapping, such as new FlagHandler(other.Invoke), to become another.
 */
using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// The samples arrive as an IEnumerable, which may be lazy, so a handler that enumerates twice may
/// repeat the underlying work.
/// </summary>
internal delegate void DocumentsLoadedHandler(IEnumerable<PerformanceSample> samples);

public delegate void ActionHandler();

internal delegate void TextFlagHandler(string text, bool flag);

internal delegate void RefreshHandler6();

internal delegate void TextPairFlagHandler(string first, string second, bool flag);

internal delegate void BsonDocumentHandler(BsonDocument document, string name, bool flag, SelectionScope scope);

internal delegate void NameHandler(string name);

internal delegate void CompletedHandler();

internal delegate void ResultHandler(LoadOperation operation);

internal delegate void ItemHandler(IBindable6 item);

internal delegate void ConnectionHandler(IWidget view);

internal delegate void SessionHandler(IUndoSession session);

internal delegate void DocumentHandler(IRowCounter counter);

internal delegate void ExpressionFlagHandler(string expression, bool flag);

internal delegate void ResultSetHandler(ScanState state);

internal delegate void CloseHandler();

/// <summary>
/// C# makes the target assign values on every return path, so a false result still hands back a
/// value the caller should not rely on.
/// </summary>
internal delegate bool TryGetValuesHandler(string key, out IReadOnlyList<string> values);

internal delegate void ShowHandler();

internal delegate void DocumentFieldHandler(BsonDocument document, string field, BsonValue value);

internal delegate void FlagHandler(string name, bool flag);

internal delegate void MessageHandler(string message);

internal delegate void RefreshAllHandler();

internal delegate void LogHandler(string message);

internal delegate void SaveHandler();

internal delegate void OpenHandler();

internal delegate void ClearHandler();

internal delegate void ViewHandler(IDataNode node);

internal delegate void ReloadHandler2();

internal delegate void TextHandler(string text);

internal delegate void ValuesHandler(out IEnumerable<string> values);

public delegate void CancelHandler();

internal delegate void ValuesNameHandler(out IEnumerable<string> values, out string name);

/// <summary>
/// Returns a sequence keyed by a database and a collection string; if several targets are combined
/// into one multicast delegate, invoking it yields only the last target's result.
/// </summary>
internal delegate IEnumerable<StringTriple> GroupProvider(string database, string collection);

internal delegate void StartHandler();

internal delegate void ProgressHandler(ResultCode code);

public delegate void StopHandler();

internal delegate void PathHandler(string path);

internal delegate void TitleHandler(string title);

internal delegate void FinishHandler();

internal delegate void ObjectHandler(object value);

internal delegate void BeginHandler();

/// <summary>
/// Maps a double to display text; the delegate carries no culture, so any culture handling lives in
/// the target method.
/// </summary>
internal delegate string FormatNumberFunc(double value);

internal delegate void ExpressionHandler(MenuNode node);

internal delegate void ExitHandler2();

internal delegate void NamedFlagHandler(string name, bool flag);

internal delegate void ResetHandler();

internal delegate void FlagNameHandler(string name, bool flag);

internal delegate void BoolHandler(bool value);

internal delegate void NotifyHandler(string message);

internal delegate void DataHandler(string data);

internal delegate void NameFlagHandler(string name, bool flag);

internal delegate void DocumentsHandler(ScanState state);

internal delegate void CompleteHandler();
